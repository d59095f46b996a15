/*
 * Awake finds the player and the root node by name, creates one Block and gathers every scene
 * object whose name contains rootBlockName. While no turn runs, Fire1 starts a turn and Fire2
 * starts the reversed turn, each with its own sound. rotate is called every frame to advance or
 * finish the turn.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockRotation : MonoBehaviour
{
	public int rotationSpeed = 50;
	public int blockSize = 6;
	public string nameFPS = "First Person Controller";
    public string rootNodeName = "sadistic_decor 10";
    public string rootBlockName = "sol";

    public AudioClip rotateSound1;
    public AudioClip rotateSound2;

    private Block mBlockHori;
    private List<GameObject> mObjList;

	void Awake ()
	{
		GameObject fps = GameObject.Find(nameFPS);
        GameObject node = GameObject.Find(rootNodeName);
        mBlockHori = new Block ("GroupBlockRotation", fps, node, rotationSpeed, blockSize);
		mObjList = new List<GameObject>();
		foreach (GameObject obj in FindObjectsOfType(typeof(GameObject))) {
			if (obj.name.Contains (rootBlockName)) {
				mObjList.Add(obj);
			}
		}
	}

	void Update ()
	{
		if (!mBlockHori.IsRotating()) {
			if (Input.GetButtonDown ("Fire1")) {
				mBlockHori.build(mObjList, false);
                audio.clip = rotateSound1;
                audio.Play();

			}
			if (Input.GetButtonDown ("Fire2")) {
				mBlockHori.build(mObjList, true);
                audio.clip = rotateSound2;
                audio.Play();
			}
		}
		
		mBlockHori.rotate();
	}
}
