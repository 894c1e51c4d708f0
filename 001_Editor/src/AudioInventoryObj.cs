/*
 * Turns static boolean flags, which other scripts raise, into one-shot sound effects, and keeps
 * sound and music volume in line with the saved user profile. Each frame, Update first pushes any
 * changed volume to the AudioSource and the SECTR buses. It then plays the beach scroll sound on
 * its own and walks a long else-if chain. In that chain only the first raised flag is cleared and
 * played, so other raised flags wait for later frames. Some branches start follow-up clips through
 * Invoke, which calls the private methods below by name after a delay. Three diamond flags play
 * SECTR audio cues instead of AudioSource clips.
 */
using UnityEngine;

public class AudioInventoryObj : MonoBehaviour {

	/// <summary>
	/// Static, so any script can raise them without a reference to this component, and every
	/// instance shares them. Update clears a flag when it plays that flag's sound, so raising a
	/// flag again before that frame still gives a single play.
	/// </summary>
	public static bool coin, compass, letter, letter2, scrollletter, axe, wrestlingkey, awl, dmond, dmondcollect, dmondgoup, diamondclick, chestopen, ballistapull, arrow, bookopen, door1open;
	public static bool door2open, unlockdoor, unlock, wire, waterleaf, fountainfilled, playerhurt, inventoryopen, blockstone, keyfall, wpslide, wpopen, bwslide, bwopen, button;
	public static bool wbslide, wbopen, putkey, pullcog, cptx, iqboxopen, bone, castledoor, necklace, chest3dkey, chest3dopen, chestllopen, picklock, cointable1, cointable2, cointable4;
    public static bool cointable5, roslyn, spike, tiltchest1, tiltchest3, tiltchest4, axewater, waterdown, mpcoin, mpkey, tablechest, steamrock, sealtemplar, closeinv, oddeven, oddevenhandle;
    public static bool blockspike, stone, stonedrawer, demongate, oddevenframe, oddevenlid; 
	public static bool wellL1, wellL2, wellL3, wellTwo, golgothaRot, golgothaButt, golgothaOp, golGem; 
	public static bool skullF1, skullB, skullF2, skullOp, skullTemplar, skullKeyOpen;
	public static bool ruinb1, ruinb2, ruinb3, ruinb4;
	public static bool waterCube, leverPull, roofSpin, spikeup, wallSlide, door1, cube; 
	public static bool lightpuzzlecoin,extdemondoor,extdemondoorkey,messagebottle,arcadiaarrow, shadow,skeleton, scorpion, doorfall, skeletonscream;
    /// <summary>
    /// The buses are addressed by name through SECTR_AudioSystem.SetBusVolume, so only the bus name
    /// matters for the volume sync. A null bus simply skips its update.
    /// </summary>
    public SECTR_AudioBus music_bus;
    public SECTR_AudioBus sound_bus;

    public AudioClip coinsound, compasssound, lettersound, letter2sound, scrolllettersound, axesound, wrestlingkeysound, awlsound, dmondsound, chestopensound, ballistapullsound, arrowsound, bookopensound;
    public AudioClip door1opensound, door2opensound, unlockdoorsound, unlocksound, lockchestsound, wiresound, waterleafsound, fountainfilledsound;
    /// <summary>
    /// Six variants picked at random for each hurt event; all six must be assigned, or PlayOneShot
    /// receives a null clip for that roll.
    /// </summary>
    public AudioClip PlayerHurt1, PlayerHurt2, PlayerHurt3, PlayerHurt4, PlayerHurt5, PlayerHurt6;
    public AudioClip inventoryopensound, blockstonesound, keyfallsound, wpslidesound, wpopensound, bwslidesound, bwopensound, buttonsound, wbslidesound, wbopensound;
    public AudioClip putkeysound, pullcogsound, cptxsound, cptxsound2, iqboxopensound, bonesound, castledoorsound, necklacesound, chest3dkeysound, chest3dopensound, chestllopensound, picklocksound, cointable1sound;
    /// <summary>
    /// cointable3sound, cointable6sound, tiltchest2sound, tiltchest5sound and tiltchest6sound have
    /// no flag of their own and are reached only through the delayed methods that Invoke starts
    /// from other branches.
    /// </summary>
    public AudioClip cointable2sound, cointable3sound, cointable4sound, cointable5sound, cointable6sound, roslynsound, spikesound, tiltchest1sound, tiltchest2sound, tiltchest3sound, tiltchest4sound, tiltchest5sound, tiltchest6sound;
    public AudioClip axewatersound, waterdownsound, mpcoinsound, mpkeysound, tablechestsound, steamrocksound, sealtemplarsound, blockspikesound, demongatesound;
    public AudioClip wellLever1, wellLever2, wellrotateLever, wellTwoParts, golgothaTap, golgothaButton, golgothaOpen, golgothaGem;
    public AudioClip skullFront1, skullBack, skullFront2, skullOpen, skullCoin, skullKey;
    public AudioClip ruinBrush1, ruinBrush2, ruinBrush3, ruinBrush4;
    public AudioClip pushWaterCube, pullLever, mansionRoofSpin, mansionSpikeup, mansionkeySlide1, mansionkeyRotate1, mansionwallSlide, mansionruffWindow;
    public AudioClip mansiondoor1, mansiondoorOpen1, mansionCube, mansionWindow, mansionstarDoor;
	public AudioClip extdemondoorsound,extdemondoorkeysound,lightpuzzlecoinsound, messagebottlesound, arcadiaarrowsound, shadowSound, skeletonSound, skeletonscreamsound, scorpionAttack, doorFall, closeinvsound, stonesound, stonedrawersound, oddevensound, oddevenhandlesound, oddevenframesound, oddevenlidsound;

	/// <summary>
	/// Cues rather than clips, because these three sounds go through SECTR_AudioSystem.Play at this
	/// object's position instead of the attached AudioSource.
	/// </summary>
	public SECTR_AudioCue domndcollectsound;
    public SECTR_AudioCue dmondupsound;
    public SECTR_AudioCue diamondclickSound;

    /// <summary>
    /// Set when a random variant is drawn. Every branch for values 1 to 6 resets it in the same
    /// frame, so each hurt event draws a fresh variant.
    /// </summary>
    private bool Hurt;
    /// <summary>
    /// -1 can never equal a stored volume, so the first Update always applies the profile values.
    /// </summary>
    private float audio_volume = -1f;
    private float music_volume = -1f;

    /// <summary>
    /// Index 1 to 6 of the hurt clip to play; overwritten on each hurt event before it is read.
    /// </summary>
    private int PlayerHurtCount = 1;

    /// <summary>
    /// Static fields outlive this component, so a hurt flag left raised from earlier play would
    /// otherwise sound on the first frame. Only this one flag is cleared here.
    /// </summary>
    void Start() {
        playerhurt = false;
    }

    void Update() {
        // Only pushes volume when the profile value differs from the cached one. The caches
        // start at -1, so any saved volume, 0 included, is pushed on the first frame.
        if (Singleton<ProfileManager>.Instance.userProfile.SoundVolume != audio_volume) {
            audio_volume = Singleton<ProfileManager>.Instance.userProfile.SoundVolume;

            // The attached AudioSource gets the sound volume too, so PlayOneShot clips follow the
            // profile setting alongside the SECTR sound bus.
            if (audio != null) {
                audio.volume = audio_volume;
            }

            if (sound_bus != null) {
                SECTR_AudioSystem.SetBusVolume(sound_bus.name, audio_volume);
            }
        }

        if (Singleton<ProfileManager>.Instance.userProfile.MusicVolume != music_volume) {
            music_volume = Singleton<ProfileManager>.Instance.userProfile.MusicVolume;

            if (music_bus != null) {
                SECTR_AudioSystem.SetBusVolume(music_bus.name, music_volume);
            }
        }

        // Checked outside the else-if chain, so the scroll sound can play in the same frame as one
        // chain sound and is never delayed behind other flags.
        if (BeachPaperScroll)
        {
            BeachPaperScroll = false;
            audio.PlayOneShot(BeachPaperScrollSound);
        }

        // Order sets priority. If coin and compass are both raised in one frame, coin plays now
        // and compass stays true until the next frame. A flag near the end can therefore wait
        // several frames while earlier ones keep getting raised.
        if (coin)
        {
            coin = false;
            audio.PlayOneShot(coinsound);
        }
        else if (compass)
        {
            compass = false;
            audio.PlayOneShot(compasssound);
        }
        else if (letter)
        {
            letter = false;
            audio.PlayOneShot(lettersound);
        }
        else if (letter2)
        {
            letter2 = false;
            audio.PlayOneShot(letter2sound);
        }
        else if (scrollletter)
        {
            scrollletter = false;
            audio.PlayOneShot(scrolllettersound);
        }
        else if (axe)
        {
            axe = false;
            audio.PlayOneShot(axesound);
        }
        else if (awl)
        {
            awl = false;
            audio.PlayOneShot(awlsound);
        }
        else if (dmond)
        {
            dmond = false;
            audio.PlayOneShot(dmondsound);
        }
        else if (chestopen)
        {
            chestopen = false;
            audio.PlayOneShot(chestopensound);
        }
        else if (ballistapull)
        {
            ballistapull = false;
            audio.PlayOneShot(ballistapullsound);
        }
        else if (arrow)
        {
            arrow = false;
            audio.PlayOneShot(arrowsound);
        }
        else if (bookopen)
        {
            bookopen = false;
            audio.PlayOneShot(bookopensound);
        }
        else if (door1open)
        {
            door1open = false;
            audio.PlayOneShot(door1opensound);
        }
        else if (door2open)
        {
            door2open = false;
            audio.PlayOneShot(door2opensound);
        }
        else if (unlockdoor)
        {
            unlockdoor = false;
            audio.PlayOneShot(unlockdoorsound);
        }
        else if (unlock)
        {
            unlock = false;
            audio.PlayOneShot(unlocksound);
            // Unlock is a two-part sound: the unlock clip now, then LockChestSound 1.75 seconds
            // later. Invoke finds the method by its string name, so renaming the method also means
            // changing this string.
            Invoke("LockChestSound", 1.75f);
        }
        else if (wire)
        {
            wire = false;
            audio.PlayOneShot(wiresound);
        }
        else if (waterleaf)
        {
            waterleaf = false;
            audio.PlayOneShot(waterleafsound);
        }
        else if (fountainfilled)
        {
            fountainfilled = false;
            audio.PlayOneShot(fountainfilledsound);
        }           
        else if (playerhurt)
        {
            playerhurt = false;

            // Hurt is always false here, because each numbered branch below clears it.
            if(!Hurt)
            {
                Hurt = true;
                // The integer overload of Random.Range excludes its upper bound, so this yields 1
                // to 6. For example, a roll of 4 plays PlayerHurt4.
                PlayerHurtCount = UnityEngine.Random.Range(1, 7);
            }
           
            if (PlayerHurtCount == 1)
            {
                audio.PlayOneShot(PlayerHurt1);
                Hurt = false;
            }
            else if (PlayerHurtCount == 2)
            {
                audio.PlayOneShot(PlayerHurt2);
                Hurt = false;
            }
            else if (PlayerHurtCount == 3)
            {
                audio.PlayOneShot(PlayerHurt3);
                Hurt = false;
            }
            else if (PlayerHurtCount == 4)
            {
                audio.PlayOneShot(PlayerHurt4);
                Hurt = false;
            }
            else if (PlayerHurtCount == 5)
            {
                audio.PlayOneShot(PlayerHurt5);
                Hurt = false;
            }
            else if (PlayerHurtCount == 6)
            {
                audio.PlayOneShot(PlayerHurt6);
                Hurt = false;
            }

            // Runs on every hurt event whatever clip was chosen. At health 0.3 the phone vibrates;
            // at 0.5 or above it does not.
            if (DestroyScript.playerhealth < 0.5f)
            {
                Handheld.Vibrate();
            }
            
        }
        else if (inventoryopen)
        {
            inventoryopen = false;
            audio.PlayOneShot(inventoryopensound);
        }
        else if (blockstone)
        {
            blockstone = false;
            audio.PlayOneShot(blockstonesound);
        }
        else if (keyfall)
        {
            keyfall = false;
            // Plays nothing this frame; KeyFallSound plays the clip one second later.
            Invoke("KeyFallSound", 1f);
        }
        else if (wrestlingkey)
        {
            wrestlingkey = false;
            audio.PlayOneShot(wrestlingkeysound);
        }
        else if (wpslide)
        {
            wpslide = false;
            audio.PlayOneShot(wpslidesound);
        }
        else if (wpopen)
        {
            wpopen = false;
            audio.PlayOneShot(wpopensound);
        }
        else if (bwslide)
        {
            bwslide = false;
            audio.PlayOneShot(bwslidesound);
        }
        else if (bwopen)
        {
            bwopen = false;
            audio.PlayOneShot(bwopensound);
        }
        else if (button)
        {
            button = false;
            audio.PlayOneShot(buttonsound);
        }
        else if (wbslide)
        {
            wbslide = false;
            audio.PlayOneShot(wbslidesound);
        }
        else if (wbopen)
        {
            wbopen = false;
            audio.PlayOneShot(wbopensound);
        }
        else if (putkey)
        {
            putkey = false;
            audio.PlayOneShot(putkeysound);
        }
        else if (pullcog)
        {
            pullcog = false;
            audio.PlayOneShot(pullcogsound);
        }
        else if (iqboxopen)
        {
            iqboxopen = false;
            audio.PlayOneShot(iqboxopensound);
        }
        else if (cptx)
        {
            cptx = false;
            audio.PlayOneShot(cptxsound);
            // The second cryptex clip follows the first after 6.5 seconds and needs this object to
            // stay active until then.
            Invoke("CptxSound2", 6.5f);
        }
        else if (bone)
        {
            bone = false;
            audio.PlayOneShot(bonesound);
        }
        else if (castledoor)
        {
            castledoor = false;
            audio.PlayOneShot(castledoorsound);
        }
        else if (necklace)
        {
            necklace = false;
            audio.PlayOneShot(necklacesound);
        }
        else if (chest3dkey)
        {
            chest3dkey = false;
            audio.PlayOneShot(chest3dkeysound);
        }
        else if (chest3dopen)
        {
            chest3dopen = false;
            audio.PlayOneShot(chest3dopensound);
        }
        else if (chestllopen)
        {
            chestllopen = false;
            audio.PlayOneShot(chestllopensound);
        }
        else if (picklock)
        {
            picklock = false;
            audio.PlayOneShot(picklocksound);
        }
        else if (cointable1)
        {
            cointable1 = false;
            audio.PlayOneShot(cointable1sound);
        }
        else if (cointable2)
        {
            cointable2 = false;
            audio.PlayOneShot(cointable2sound);
            // cointable3sound plays 4 seconds after cointable2sound; this is its only trigger.
            Invoke("CoinTable3", 4f);
        }
        else if (cointable4)
        {
            cointable4 = false;
            audio.PlayOneShot(cointable4sound);
        }
        else if (cointable5)
        {
            cointable5 = false;
            audio.PlayOneShot(cointable5sound);
            // Same pattern as cointable2: cointable6sound follows cointable5sound after 4 seconds.
            Invoke("CoinTable6", 4f);
        }
        else if (roslyn)
        {
            roslyn = false;
            audio.PlayOneShot(roslynsound);
        }
        else if (spike)
        {
            spike = false;
            audio.PlayOneShot(spikesound);
        }
        else if (tiltchest1)
        {
            tiltchest1 = false;
            audio.PlayOneShot(tiltchest1sound);
            // tiltchest2sound follows half a second after tiltchest1sound.
            Invoke("TiltChest2", 0.5f);
        }
        else if (tiltchest3)
        {
            tiltchest3 = false;
            audio.PlayOneShot(tiltchest3sound);
        }
        else if (tiltchest4)
        {
            tiltchest4 = false;
            audio.PlayOneShot(tiltchest4sound);
            // Both delays count from this frame, not from each other. Clip 5 starts at 12 seconds
            // and clip 6 at 16 seconds, 4 seconds after clip 5.
            Invoke("TiltChest5", 12f);
            Invoke("TiltChest6", 16f);
        }
        else if (axewater)
        {
            axewater = false;
            audio.PlayOneShot(axewatersound);
        }
        else if (waterdown)
        {
            waterdown = false;
            audio.PlayOneShot(waterdownsound);
        }
        else if (mpcoin)
        {
            mpcoin = false;
            audio.PlayOneShot(mpcoinsound);
        }
        else if (mpkey)
        {
            mpkey = false;
            audio.PlayOneShot(mpkeysound);
        }
        else if (tablechest)
        {
            tablechest = false;
            audio.PlayOneShot(tablechestsound);
        }
        else if (steamrock)
        {
            steamrock = false;
            audio.PlayOneShot(steamrocksound);
        }
        else if (sealtemplar)
        {
            sealtemplar = false;
            audio.PlayOneShot(sealtemplarsound);
        }
        else if(closeinv)
        {
            closeinv = false;
            audio.PlayOneShot(closeinvsound);
        }
        else if(oddeven)
        {
            oddeven = false;
            audio.PlayOneShot(oddevensound);
        }
        else if(oddevenhandle)
        {
            oddevenhandle = false;
            audio.PlayOneShot(oddevenhandlesound);
        }
        else if(blockspike)
        {
            blockspike = false;
            audio.PlayOneShot(blockspikesound);
        }
        else if(demongate)
        {
            demongate = false;
            audio.PlayOneShot(demongatesound);
        }
        else if(oddevenframe)
        {
            oddevenframe = false;
            audio.PlayOneShot(oddevenframesound);
        }
        else if(oddevenlid)
        {
            oddevenlid = false;
            audio.PlayOneShot(oddevenlidsound);
        }
        else if (wellL1)
        {
            wellL1 = false;
            audio.PlayOneShot(wellLever1);
        }
        else if (wellL2)
        {
            wellL2 = false;
            audio.PlayOneShot(wellLever2);
        }
        else if (wellL3)
        {
            wellL3 = false;
            // The rotate clip is played through RotateLever after a 0.01 second Invoke rather than
            // directly in this frame.
            Invoke("RotateLever", 0.01f);
        }
        else if (golgothaRot)
        {
            golgothaRot = false;
            audio.PlayOneShot(golgothaTap);
        }
        else if (golgothaButt)
        {
            golgothaButt = false;
            audio.PlayOneShot(golgothaButton);
        }
        else if (golgothaOp)
        {
            golgothaOp = false;
            audio.PlayOneShot(golgothaOpen);
        }
        else if (wellTwo)
        {
            wellTwo = false;
            audio.PlayOneShot(wellTwoParts);
        }
        else if (golGem)
        {
            golGem = false;
            audio.PlayOneShot(golgothaGem);  
        }
        else if(skullF1)
        {
            skullF1 = false;
            audio.PlayOneShot(skullFront1);
        }
        else if(skullF2)
        {
            skullF2 = false;
            audio.PlayOneShot(skullFront2);
        }
        else if (skullB)
        {
            skullB = false;
            audio.PlayOneShot(skullBack);
        }
        else if(skullTemplar)
        {
            skullTemplar = false;
            audio.PlayOneShot(skullCoin);
        }
        else if(skullOp)
        {
            skullOp = false;
            // Plays nothing now; skullOpen is heard 7.8 seconds after the flag is consumed.
            Invoke("skullboxOpen", 7.8f);
        }
        else if(skullKeyOpen)
        {
            skullKeyOpen = false;
            // skullKey is heard 2.8 seconds after the flag is consumed.
            Invoke("skullboxOpenKey", 2.8f);
        }
        else if(ruinb1)
        {
            ruinb1 = false;
            audio.PlayOneShot(ruinBrush1);
        }
        else if (ruinb2)
        {
            ruinb2 = false;
            audio.PlayOneShot(ruinBrush2);
        }
        else if (ruinb3)
        {
            ruinb3 = false;
            audio.PlayOneShot(ruinBrush3);
        }
        else if (ruinb4)
        {
            ruinb4 = false;
            audio.PlayOneShot(ruinBrush4);
        }
        else if(waterCube)
        {
            waterCube = false;
            audio.PlayOneShot(pushWaterCube);
        }
        else if(leverPull)
        {
            leverPull = false;
            audio.PlayOneShot(pullLever);
        }
        else if(roofSpin)
        {
            roofSpin = false;
            // The roof spin clip starts 4.8 seconds after the flag, not at once.
            Invoke("mansionrotateRoof", 4.8f);
        }
        else if(spikeup)
        {
            spikeup = false;
            audio.PlayOneShot(mansionSpikeup);
            // This string matches the method name as spelled below, masionKeySlide1; the two must
            // stay identical for the Invoke to find the method. Both delays count from this frame,
            // so the slide starts at 8 seconds and the rotate at 20 seconds.
            Invoke("masionKeySlide1", 8f);
            Invoke("mansionKeyRotate1", 20f);
        }
        else if (wallSlide)
        {
            wallSlide = false;
            audio.PlayOneShot(mansionwallSlide);
            // The window clip follows the wall slide clip by 10.1 seconds.
            Invoke("mansionRuffWindow", 10.1f);
        }
        else if(door1)
        {
            door1 = false;
            Invoke("mansionDoor1", 1.9f);
            // Nothing plays at once: the door clip comes at 1.9 seconds and the opening clip at
            // 15.2 seconds.
            Invoke("mansionDoorOpen1", 15.2f);
        }
        else if (cube)
        {
            cube = false;
            audio.PlayOneShot(mansionCube);
            Invoke("mansionWindowOpen", 4.5f);
            Invoke("mansionStarDoor", 28f);
            // Three follow-ups all timed from this frame: the window at 4.5 seconds, the star door
            // at 28 seconds and the door opening at 32 seconds. mansionDoorOpen1 is shared with
            // the door1 branch, so triggering both can play that clip twice.
            Invoke("mansionDoorOpen1", 32f);
        }
         else if(dmondcollect)
        {
            dmondcollect = false;
            // Plays the cue at this object's world position through SECTR, so the AudioSource and
            // its volume setting are not involved.
            SECTR_AudioSystem.Play(domndcollectsound, transform.position, false);
        }
        else if(dmondgoup)
        {
            dmondgoup = false;
            SECTR_AudioSystem.Play(dmondupsound, transform.position, false);
        }
        else if(diamondclick)
        {
            diamondclick = false;
            SECTR_AudioSystem.Play(diamondclickSound, transform.position, false);
        }

		else if(lightpuzzlecoin)
		{
			lightpuzzlecoin = false;
			audio.PlayOneShot(lightpuzzlecoinsound);
		}
		else if(extdemondoor)
		{
			extdemondoor = false;
			audio.PlayOneShot(extdemondoorsound);
		}
		else if(extdemondoorkey)
		{
			extdemondoorkey = false;
			audio.PlayOneShot(extdemondoorkeysound);
		}
		else if(shadow)
		{
			shadow = false;
			audio.PlayOneShot(shadowSound);
		}
		else if(skeleton)
		{
			skeleton = false;
			audio.PlayOneShot(skeletonSound);
		}
		else if(scorpion)
		{
			scorpion = false;
			audio.PlayOneShot(scorpionAttack);
		}
		else if(doorfall)
		{
			doorfall = false;
			audio.PlayOneShot(doorFall);
		}
		else if(skeletonscream)
		{
			skeletonscream = false;
			audio.PlayOneShot(skeletonscreamsound);
		}
		else if (stone)
		{
			stone = false;
			audio.PlayOneShot(stonesound);
		}
		else if (stonedrawer)
		{
			stonedrawer = false;
			audio.PlayOneShot(stonedrawersound);
		}
		else if (messagebottle)
		{
			messagebottle = false;
			audio.PlayOneShot(messagebottlesound);
		}
		else if (arcadiaarrow)
		{
			arcadiaarrow = false;
			audio.PlayOneShot(arcadiaarrowsound);
		}
        else if(egypt_red)
        {
            egypt_red = false;
            audio.PlayOneShot(egypt_red_sound);
        }
        else if(egypt_blue)
        {
            egypt_blue = false;
            audio.PlayOneShot(egypt_blue_sound);
        }
        else if(unlockdoor2)
        {
            unlockdoor2 = false;
            audio.PlayOneShot(unlockdoor2_sound);
        }
                   
    }

    /// <summary>
    /// Invoke target from the keyfall branch, called one second after the flag is consumed.
    /// </summary>
    void KeyFallSound()
    {
        audio.PlayOneShot(keyfallsound);
    }

    /// <summary>
    /// Invoke target from the unlock branch, 1.75 seconds after the unlock clip.
    /// </summary>
    void LockChestSound()
    {
        audio.PlayOneShot(lockchestsound);
    }
    /// <summary>
    /// Sets the global listener volume to 1, full scale for every AudioSource in the scene, apart
    /// from the profile values applied in Update.
    /// </summary>
    void IncreaseAudioListenerVolume()
    {
        AudioListener.volume = 1f;
    }

    /// <summary>
    /// Invoke target for the second cryptex clip, 6.5 seconds after the first.
    /// </summary>
    void CptxSound2()
    {
        audio.PlayOneShot(cptxsound2);
    }

    /// <summary>
    /// Invoke target 4 seconds after cointable2; the only place cointable3sound is played.
    /// </summary>
    void CoinTable3()
    {
        audio.PlayOneShot(cointable3sound);
    }

    void CoinTable6()
    {
        audio.PlayOneShot(cointable6sound);
    }

    /// <summary>
    /// Invoke target half a second after tiltchest1.
    /// </summary>
    void TiltChest2()
    {
        audio.PlayOneShot(tiltchest2sound);
    }
    /// <summary>
    /// Invoke target 12 seconds after tiltchest4.
    /// </summary>
    void TiltChest5()
    {
        audio.PlayOneShot(tiltchest5sound);
    }
    /// <summary>
    /// Invoke target 16 seconds after tiltchest4.
    /// </summary>
    void TiltChest6()
    {
        audio.PlayOneShot(tiltchest6sound);
    }
    /// <summary>
    /// Invoke target from the wellL3 branch, 0.01 seconds after the flag.
    /// </summary>
    void RotateLever()
    {
        audio.PlayOneShot(wellrotateLever);
    }

    /// <summary>
    /// Invoke target 7.8 seconds after skullOp is consumed.
    /// </summary>
    void skullboxOpen()
    {
        audio.PlayOneShot(skullOpen);
    }
    /// <summary>
    /// Invoke target 2.8 seconds after skullKeyOpen is consumed.
    /// </summary>
    void skullboxOpenKey()
    {
        audio.PlayOneShot(skullKey);
    }

    /// <summary>
    /// Invoke target 4.8 seconds after roofSpin is consumed.
    /// </summary>
    void mansionrotateRoof()
    {
        audio.PlayOneShot(mansionRoofSpin);
    }

    /// <summary>
    /// The name is spelled this way in the Invoke string too; keep both spellings identical.
    /// </summary>
    void masionKeySlide1()
    {
        audio.PlayOneShot(mansionkeySlide1);
    }

    /// <summary>
    /// Invoke target 20 seconds after spikeup is consumed.
    /// </summary>
    void mansionKeyRotate1()
    {
        audio.PlayOneShot(mansionkeyRotate1);
    }

    /// <summary>
    /// Invoke target 10.1 seconds after wallSlide is consumed.
    /// </summary>
    void mansionRuffWindow()
    {
        audio.PlayOneShot(mansionruffWindow);
    }
    /// <summary>
    /// Invoke target 1.9 seconds after door1 is consumed.
    /// </summary>
    void mansionDoor1()
    {
        audio.PlayOneShot(mansiondoor1);
    }
    /// <summary>
    /// Invoke target from two branches: 15.2 seconds after door1 and 32 seconds after cube.
    /// </summary>
    void mansionDoorOpen1()
    {
        audio.PlayOneShot(mansiondoorOpen1);
    }
    /// <summary>
    /// Invoke target 4.5 seconds after cube is consumed.
    /// </summary>
    void mansionWindowOpen()
    {
        audio.PlayOneShot(mansionWindow);
    }
    /// <summary>
    /// Invoke target 28 seconds after cube is consumed.
    /// </summary>
    void mansionStarDoor()
    {
        audio.PlayOneShot(mansionstarDoor);
    }


    public static bool egypt_red;
    public static bool egypt_blue;

    public AudioClip egypt_red_sound;
    public AudioClip egypt_blue_sound;

	public static bool unlockdoor2;

    public AudioClip unlockdoor2_sound;

    /// <summary>
    /// Checked before the else-if chain in Update rather than inside it.
    /// </summary>
    public static bool BeachPaperScroll;
    public AudioClip BeachPaperScrollSound;
}
