// Stand-in for the engine's standard MouseLook script: turns its object about the up axis by the
// "Mouse X" axis, in degrees.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	void Update()
	{
		transform.Rotate(Vector3.up, Input.GetAxis("Mouse X"));
	}
}
