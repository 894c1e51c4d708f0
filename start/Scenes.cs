// The objects each scene holds, as Unity's scene files would give them: the scripts with the
// fields set in the Inspector, their child objects and placeholder NGUI widgets.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// Unity's build settings: index 0 is the first scene.
	public static readonly string[] List = {
		"START", "LoadingScene", "IntroScene", "LoadingScreenNew", "MainMenuScene",
		"Beach", "Beach 1", "Tunnel", "exterior", "Book", "Credits",
		"old temple", "BattleSceneRomanvsGoths", "Pyramid_scene", "demo escenary"
	};

	/// <summary>
	/// Only the first five scenes of List have a builder, so loading any later scene through Build
	/// creates no objects at all.
	/// </summary>
	public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action> {
		{ "START", Start },
		{ "LoadingScene", LoadingScene },
		{ "IntroScene", IntroScene },
		{ "LoadingScreenNew", LoadingScreenNew },
		{ "MainMenuScene", MainMenuScene },
	};

	/// <summary>
	/// Must run before the first Application.LoadLevel, or that scene loads empty; a second call
	/// would subscribe Build again and every scene's objects would be built twice.
	/// </summary>
	public static void Install()
	{
		EngineHost.SetScenes(List);
		EngineHost.SceneLoaded += Build;
	}

	/// <summary>
	/// Called with each loaded scene's name; a name without an entry in Builders is ignored.
	/// </summary>
	public static void Build(string name)
	{
		Action build;
		if (Builders.TryGetValue(name, out build))
			build();
	}

	/// <summary>
	/// Makes a new object called name under parent, or at the root when parent is null, and returns
	/// its T. GetComponent comes first, so a component that every new object already carries, such
	/// as Transform, is returned instead of a second one being added.
	/// </summary>
	public static T Child<T>(GameObject parent, string name) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>
	/// The tag is set here because scripts look these objects up by tag rather than through fields.
	/// </summary>
	public static GameObject Tagged(string name, string tag)
	{
		var go = new GameObject(name);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// The first scene holds one object, Main, with the download and movie scripts.
	/// </summary>
	static void Start()
	{
		var go = new GameObject("Main");
		go.AddComponent<DownloadObb>();
		go.AddComponent<MoviePlayer>();
	}

	static void LoadingScene()
	{
		var root = new GameObject("UI Root");
		// NotificationMessage is parented under the root before its two labels are made under it,
		// so the whole message sits in the UI tree.
		var notification = new GameObject("NotificationMessage");
		notification.transform.parent = root.transform;
		var manager = root.AddComponent<LoadingManager>();
		manager.notificationMessage = notification;
		manager.notificationLabel_free = Child<UILabel>(notification, "Free");
		manager.notificationLabel_season = Child<UILabel>(notification, "Season");
		manager.loadingProgress = Child<UIProgressBar>(root, "Progress");
		manager.new_progressBar = Child<UI2DSprite>(root, "ProgressBar");
	}

	/// <summary>
	/// Public, so other scenes can reuse it; IntroScene calls it first.
	/// </summary>
	public static void ScreenFaderObject()
	{
		var fader = Tagged("ScreenFader", "ScreenFaderTag");
		fader.AddComponent<GUITexture>();
		fader.AddComponent<ScreenFader>();
	}

	static void IntroScene()
	{
		ScreenFaderObject();
		var hud = Tagged("HUDRoot", "HUDRoot");
		// The MainCamera tag also makes this camera Camera.main, which EngineHost.Tap uses to aim
		// taps.
		var camera = Tagged("WaterCamera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(404.5f, 30.6f, 490f);
		var water = new GameObject("WaterPlane");
		water.transform.position = new Vector3(0f, 30f, 0f);
		var person = new GameObject("ThirdPerson");
		person.AddComponent<Animator>();
		person.AddComponent<BoxCollider>();
		var intro = new GameObject("IntroAnimation");
		intro.AddComponent<Animator>();
		var controller = intro.AddComponent<PersonAnimationController>();
		controller.WaterCamera = camera;
		controller.WaterPlane = water;
		// Reads back the Animator added above, so the controller drives the ThirdPerson object's
		// animator, not the one on IntroAnimation.
		controller.ThirdPersonAnimator = person.GetComponent<Animator>();
		controller.SwimingButton = Child<EasyButton>(hud, "SwimButton");
		controller.SkipButton = Child<EasyButton>(hud, "SkipButton");
		controller.PersonFallCameraPos = new GameObject("PersonFallCameraPos");
		controller.breathAudio = Child<AudioSource>(intro, "Breath");
		controller.diveInAudio = Child<AudioSource>(intro, "DiveIn");
		controller.diveOutAudio = Child<AudioSource>(intro, "DiveOut");
		controller.swimAudio = Child<AudioSource>(intro, "Swim");
		var loading = hud.AddComponent<IntroLoadingController>();
		loading.loadingController = Child<LoadingPanelController>(hud, "LoadingPanel");
		loading.loadingController.progressbar = Child<UIProgressBar>(loading.loadingController.gameObject, "Progress");
		loading.loadingController.hintLabel = Child<UILabel>(loading.loadingController.gameObject, "Hint");
		// Switched off after its fields are set, so the panel and its children get no Start or
		// Update until something activates it.
		loading.loadingController.gameObject.SetActive(false);
	}

	static void LoadingScreenNew()
	{
		var root = new GameObject("UI Root");
		var game = root.AddComponent<LoadingGame>();
		game.loadingProgress = Child<UIProgressBar>(root, "Progress");
		game.new_progressBar = Child<UI2DSprite>(root, "ProgressBar");
		var panel = Child<LoadingPanelController>(root, "LoadingPanel");
		// The panel reuses the bar made for LoadingGame rather than a second one, so both scripts
		// move the same progress value.
		panel.progressbar = game.loadingProgress;
		panel.hintLabel = Child<UILabel>(panel.gameObject, "HintLabel");
	}
}
