/*
 * Turns a slab of level pieces by 90 degrees over several frames. build picks the pieces, moves
 * them under a temporary group object and takes their average position as the pivot. rotate is
 * then called each frame until the 90 degrees are used up. The pieces go back under the root node
 * on the next build, or on the first rotate call after the turn ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class Block
{
	private int iBlockSize;
	private int iRotationSpeed;
	private GameObject oGroup;
	private GameObject oFPS;
	private GameObject oNode;
	private Vector3 vCenter;
	private Vector3 vAround;
	private float fEndRotation;
	private bool bRunRotation;

	public Block(string name, GameObject fps, GameObject node, int rotationSpeed, int blockSize)
	{
		oGroup = new GameObject(name);
		oFPS = fps;
		oNode = node;
		iRotationSpeed = rotationSpeed;
		iBlockSize = blockSize;
	}

	public bool IsRotating()
	{
		return bRunRotation;
	}

	/// <summary>
	/// Returns the coordinate across the view: z when the player faces mostly along x, otherwise x.
	/// </summary>
	private float getPosition(GameObject fps, Transform current)
	{
		if (isOnX (fps.transform.TransformDirection (Vector3.forward))) {
			return current.position.z;
		}
		else {
			return current.position.x;
		}
	}

	private bool isOnX(Vector3 dirForward)
	{
		return Mathf.Abs(dirForward.x) >= Mathf.Abs(dirForward.z);
	}

	/// <summary>
	/// Finds the child of node nearest the player, measured in the XZ plane only; the result is
	/// null when node has no children.
	/// </summary>
	private Transform getCurrentBlock(GameObject fps, GameObject node)
	{
		Transform result = null;

		float fMinDistance = 1e9f;

		// Search the block nearest to the fps
		foreach (Transform child in node.transform) 
		{
			// Calculate distance between current and checked node
			float diffX = child.position.x - fps.transform.position.x;
			float diffZ = child.position.z - fps.transform.position.z;
			float distance = Mathf.Sqrt(diffX * diffX + diffZ * diffZ);

			if (distance < fMinDistance) {
				fMinDistance = distance;
				result = child;
			}
		}

		return result;		
	}

	public void build(List<GameObject> objs, bool bReverse)
	{
		if (bRunRotation)
			return;
		// A turn that ended last frame may still hold its blocks.
		clear();

        // Picks a horizontal axis from the dominant facing direction: facing +x turns around -z,
        // -x around +z, +z around +x and -z around -x. bReverse flips it.
        if( Mathf.Abs(oFPS.transform.forward.x) > Mathf.Abs(oFPS.transform.forward.z) ){
			if( oFPS.transform.forward.x >= 0f ){
				vAround = -Vector3.forward;
			}else{
				vAround = Vector3.forward;
			}
		}else{
			if( oFPS.transform.forward.z >= 0f ){
				vAround = Vector3.right;
			}else{
				vAround = -Vector3.right;
			}
		}
		if (bReverse)
			vAround = -vAround;

		Transform current = getCurrentBlock(oFPS, oNode);

		vCenter = new Vector3(0,0,0);
		float cpos = getPosition(oFPS, current);

		foreach(GameObject obj in objs){
		    float xz_pos = getPosition(oFPS, obj.transform);

			// With integer division, blockSize 6 gives 3. If cpos is 10, pieces at 14 or at 6
			// move, while pieces from 7 to 13 stay put.
			bool bPosMax = xz_pos > cpos + iBlockSize/2;
			bool bPosMin = xz_pos < cpos - iBlockSize/2;			
			if(bPosMax || bPosMin)
		    {
		    	obj.transform.parent = oGroup.transform;
		    	vCenter +=obj.transform.position;
		    }
		}

		// With no piece selected, the error is logged and the pivot stays at the origin.
		if( oGroup.transform.childCount == 0){
			Debug.LogError("Child found : " + oGroup.transform.childCount);
		}else{
        	vCenter/=oGroup.transform.childCount;
		}
	
		fEndRotation = 90;
		bRunRotation = true;
	}

	public void rotate()
	{
		if (!bRunRotation) {
			clear();
			return;
		}

		// At speed 50 and deltaTime 0.02, a frame turns 1 degree; the last step is clamped to what
		// remains, so the total is exactly 90.
		float rotationAmount = iRotationSpeed*Time.deltaTime; 
		if (fEndRotation < rotationAmount) 
		{
			rotationAmount = fEndRotation;
		}

		// rotation animation
        oGroup.transform.RotateAround(vCenter, vAround, rotationAmount);

		fEndRotation -=rotationAmount;
		if (fEndRotation <= 0f) 
		{
			bRunRotation = false;
		}
	}

    private void clear() 
	{
		// Backwards, as each child handed back leaves the group.
		for (int i = oGroup.transform.childCount - 1; i >= 0; i--) {
			oGroup.transform.GetChild(i).parent = oNode.transform;
		}
    }
}
