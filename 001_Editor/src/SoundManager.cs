/*
 * Plays menu music and one-shot UI sounds, setting each source's volume from the current profile
 * just before it plays: MusicVolume for the menu music and SoundVolume for the rest. Instance is
 * found lazily by the SoundManager tag. Update reapplies the music when the menu music is active
 * and its volume differs from the profile, so volume changes take effect while it plays.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource introAudio;
	public AudioSource menuBGAudio;
	public AudioSource buttonClickAudio;
	public AudioSource windowShowAudio;
	public AudioSource windowCloseAudio;
	public AudioSource sceneStingerAudio;

	public bool IsSoundOn = true;

	public float SoundVolume = 10;

	public int MaxSoundVolume = 10;

	void Start () 
	{
		InitSoundManager ();
	}

	private static SoundManager mInstance = null;
	public static SoundManager Instance
	{
		get
		{
			if (mInstance == null)
			{
				GameObject instance = GameObject.FindGameObjectWithTag("SoundManager");
				mInstance = instance.GetComponent<SoundManager>();
				return mInstance;
			}
			
			return mInstance;
		}
	}

	 void Update () 
	{
		if (menuBGAudio.gameObject.activeSelf && menuBGAudio.volume != Singleton<ProfileManager>.Instance.userProfile.MusicVolume)
		{
			PlayMenuBG (true);
		}
	}

	void InitSoundManager()
	{
		menuBGAudio.gameObject.SetActive (false);
	}

	public void PlayMenuBG(bool isPlay)
	{
		// Menu music is switched on or off only while MainMenuScene is loaded; elsewhere the call
		// does nothing.
		if (Application.loadedLevelName != "MainMenuScene") {
			return;
		}
		CheckMusicSetting (menuBGAudio);
		menuBGAudio.playOnAwake = true;
		menuBGAudio.gameObject.SetActive (isPlay);
	}

	/// <summary>
	/// Copies the profile value into the shared SoundVolume field before applying it, falling back
	/// to 1 when there is no profile.
	/// </summary>
	void CheckMusicSetting(AudioSource audioSource) 
	{
		UserProfileinfo info = Singleton<ProfileManager> .Instance.userProfile;
		if (info != null) {
			SoundVolume = info.MusicVolume;
		} else 
		{
			SoundVolume = 1;
		}
		audioSource.volume = SoundVolume;
	}										

	void CheckSoundSetting(AudioSource audioSource) 
	{
		UserProfileinfo info = Singleton<ProfileManager> .Instance.userProfile;
		if (info != null) {
			SoundVolume = info.SoundVolume;
		} else 
		{
			SoundVolume = 1;
		}
		audioSource.volume = SoundVolume;
	}

	internal void PlayIntroBG (bool isPlay) {
		if (isPlay) {
			// Checking isPlaying keeps a repeated call from restarting the intro from the
			// beginning.
			if (introAudio != null && !introAudio.isPlaying) {
				CheckSoundSetting(introAudio);
				introAudio.Play ();	
			}
		} else {
			if (introAudio != null) {
				introAudio.Stop();
			}
		}
	}

	public void PlayButtonClickSound()
	{
		if (buttonClickAudio != null)
        {
			CheckSoundSetting(buttonClickAudio);
			buttonClickAudio.Play();	
		}
	}
	
	public void PlayWindowShowSound() 
	{
		if (windowShowAudio != null)
        {
			CheckSoundSetting(windowShowAudio);
			windowShowAudio.Play();
		}
	}
	
	public void PlayWindowCloseSound() 
	{
		if (windowCloseAudio != null)
        {
			CheckSoundSetting(windowCloseAudio);
			windowCloseAudio.Play();
		}
	}

	public void SoundOnOffStateChanged()
	{
		PlayMenuBG (true);
	}

	internal void PlaySceneStinger () 
	{
		if (sceneStingerAudio != null) {
			CheckSoundSetting(sceneStingerAudio);
			sceneStingerAudio.Play();
		}

	}
}
