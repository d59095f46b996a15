/*
 * Survives scene loads and cleans up OVRMessenger events when disabled.
 */
using UnityEngine;

public sealed class MessengerHelper : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void OnDisable()
	{
		// clean up events
		OVRMessenger.Cleanup();
	}
}
