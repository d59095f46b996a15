// Stand-in for the engine's standard CharacterMotor script: moves its object along its forward
// direction by the "Vertical" axis times 6 units a second.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	void Update()
	{
		transform.position += transform.forward * (Input.GetAxis("Vertical") * 6 * Time.deltaTime);
	}
}
