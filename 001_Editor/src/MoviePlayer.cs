/*
 * Plays one full-screen movie from a start coroutine, then loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoviePlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		StartCoroutine(PlayStreamingVideo("AirDemo.mp4"));
	}

	IEnumerator PlayStreamingVideo(string url) {
		if(Debug.isDebugBuild)
			Debug.Log("Start Movie");

		Handheld.PlayFullScreenMovie (url, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);

		// The scene load waits for two frame ends instead of running in the same frame as the
		// movie call.
		yield return new WaitForEndOfFrame ();
		yield return new WaitForEndOfFrame ();

		if(Debug.isDebugBuild)
			Debug.Log("Video Play Completed");

		Application.LoadLevel ("LoadingScene");
	}
}
