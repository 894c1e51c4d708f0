/*
 * Plays source once, waits until it stops, waits a random number of whole seconds, then repeats by
 * starting a new coroutine.
 */
using UnityEngine;
using System.Collections;


public class RandomPlayAudio : MonoBehaviour {
    public AudioSource source;
    public int min_delay=2;
    public int max_delay=4;
   

	// Use this for initialization
	void Start () {
        StartCoroutine(PlayRandomAudio());
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator PlayRandomAudio() {
        source.loop = false;
        source.Play();
        while (source.isPlaying) {
            yield return null;
        }
        // Integer Random.Range excludes the maximum: with 2 and 4 the delay is 2 or 3 seconds.
        int delay =Random.Range(min_delay, max_delay); 
        yield return new WaitForSeconds(delay);
        StartCoroutine(PlayRandomAudio());
    }
}
