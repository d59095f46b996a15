/*
 * Each run of the Fire coroutine plays laserSound at full volume, then waits a hundredth of a
 * second.
 */
using UnityEngine;
using System.Collections;

public class BlocLaser : MonoBehaviour {
	private bool bFireEngaged;

	public AudioClip laserSound;

	void Start () {
		bFireEngaged = false;
	}
	
	void Update () {

	}
	
	public IEnumerator Fire () {
		if (!bFireEngaged) {
			audio.PlayOneShot (laserSound, 1f);
			
			yield return new WaitForSeconds (0.01f);
		}
	}
}
