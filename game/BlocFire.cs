/*
 * Fire runs as a coroutine and ignores calls while a run is active. 0.3 seconds in, it plays
 * fireSound and turns on every child particle emitter. bFireBurn is true from 0.9 to 2.9 seconds,
 * and then the emitters stop and both flags clear.
 */
using UnityEngine;
using System.Collections;

public class BlocFire : MonoBehaviour {
	private bool bFireEngaged;
	public bool bFireBurn;

	public AudioClip fireSound;

	// Use this for initialization
	void Start () {
		bFireEngaged = false;
		bFireBurn = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public IEnumerator Fire () {
		if (!bFireEngaged) {
			bFireEngaged = true;
			
			yield return new WaitForSeconds (0.3f);
			audio.PlayOneShot (fireSound);
			
			ParticleEmitter[] emitters = transform.GetComponentsInChildren<ParticleEmitter> ();
			foreach (ParticleEmitter emitter in emitters) {
				emitter.emit = true;
			}
			
			yield return new WaitForSeconds (0.6f);
			bFireBurn = true;
			
			yield return new WaitForSeconds (2f);
			
			foreach (ParticleEmitter emitter in emitters) {
				emitter.emit = false;
			}
			
			bFireBurn = false;
			
			bFireEngaged = false;

		}
	}
}
