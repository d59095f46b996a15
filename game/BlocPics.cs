/*
 * Fire waits 0.1 seconds, plays picsSound and pushes each child 4 units along its own z axis; the
 * flag is not cleared afterwards, so later calls do nothing.
 */
using UnityEngine;
using System.Collections;

public class BlocPics : MonoBehaviour {
	private bool bPicsEngaged;
	
	public AudioClip picsSound;

	// Use this for initialization
	void Start () {
		bPicsEngaged = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public IEnumerator Fire () {
		if (!bPicsEngaged) {
			bPicsEngaged = true;
			
			yield return new WaitForSeconds (0.1f);
			audio.PlayOneShot (picsSound, 1f);
		
			for (int i=0; i<gameObject.transform.GetChildCount(); i++) {
				gameObject.transform.GetChild(i).Translate(new Vector3(0,0,4), Space.Self);
			}
		}
	}
}
