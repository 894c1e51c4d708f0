using UnityEngine;
using Xunit;

public class J09_SoundTest : HostTest
{
	[Fact]
	public void MusicAmbienceEventsAndFootstepsPlay()
	{
		PlayScene.Load("MainMenuScene");
		UserProfileinfo profile = Singleton<ProfileManager>.Instance.userProfile;
		profile.MusicVolume = 0.3f; profile.SoundVolume = 0.8f;

		// menu music: the SoundManager's menu source comes up at the profile's music volume and follows it
		GameObject sm = PlayScene.Obj("SoundManager"); sm.tag = "SoundManager";
		var manager = sm.AddComponent<SoundManager>();
		manager.menuBGAudio = PlayScene.Audio(PlayScene.Obj("MenuBG", sm));
		sm.SetActive(true); EngineHost.Run(1.5f);
		Assert.False(manager.menuBGAudio.gameObject.activeSelf);
		SoundManager.Instance.PlayMenuBG(true); EngineHost.Step();
		Assert.True(manager.menuBGAudio.isPlaying);
		Assert.Equal(0.3f, manager.menuBGAudio.volume);
		profile.MusicVolume = 0.5f; EngineHost.Step();
		Assert.Equal(0.5f, manager.menuBGAudio.volume);

		// level sound: buses at the profile's volumes; an event flag plays its clip once and is cleared
		foreach (var f in typeof(AudioInventoryObj).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
			if (f.FieldType == typeof(bool)) f.SetValue(null, false); // other scenes' sound flags
		GameObject lvl = PlayScene.Obj("LevelAudio");
		var events = lvl.AddComponent<AudioInventoryObj>();
		PlayScene.Audio(lvl, false);
		events.music_bus = new SECTR_AudioBus { name = "Music" };
		events.sound_bus = new SECTR_AudioBus { name = "Sound" };
		events.coinsound = new AudioClip();
		lvl.SetActive(true); EngineHost.Step();
		Assert.Equal(0.5f, SECTR_AudioSystem.BusVolumes["Music"]);
		Assert.Equal(0.8f, lvl.audio.volume);
		Assert.False(lvl.audio.isPlaying);
		AudioInventoryObj.coin = true; EngineHost.Step();
		Assert.False(AudioInventoryObj.coin);
		Assert.True(lvl.audio.isPlaying);

		// ambience: muted pause keeps playing silently, a full pause stops, the lever switches the clip
		GameObject amb = PlayScene.Obj("Ambience");
		AudioSource ambSrc = PlayScene.Audio(amb); ambSrc.volume = 0.7f;
		var am = amb.AddComponent<AmbienceManager>();
		am.ambienceClip = ambSrc.clip; am.tunnelLeverTriggerClip = new AudioClip();
		amb.SetActive(true); EngineHost.Step();
		AmbienceManager.GetInstance().PauseAmbience(true);
		Assert.True(ambSrc.isPlaying); Assert.Equal(0f, ambSrc.volume);
		AmbienceManager.GetInstance().ResumeAmbience(true);
		Assert.Equal(0.7f, ambSrc.volume);
		AmbienceManager.GetInstance().PauseAmbience(false);
		Assert.False(ambSrc.isPlaying);
		AmbienceManager.GetInstance().ChangeTunnelLeverTriggerAmbience(true);
		Assert.Same(am.tunnelLeverTriggerClip, ambSrc.clip); Assert.True(ambSrc.isPlaying);

		// footsteps: a step sounds after walking, none while standing still
		GameObject fp = PlayScene.Obj("FP");
		var steps = fp.AddComponent<FootStepsAudio>();
		steps.cp = fp.AddComponent<CharacterController>();
		steps.HeartBeat = PlayScene.Obj("HeartBeat", fp);
		PlayScene.Audio(fp, false); steps.step1 = new AudioClip(); steps.step2 = new AudioClip();
		fp.SetActive(true); EngineHost.Step();
		fp.GetComponent<CharacterController>().Move(new Vector3(0, 0, 2)); EngineHost.Step();
		Assert.True(fp.audio.isPlaying);
		EngineHost.Run(2f);
		Assert.False(fp.audio.isPlaying);
	}
}
