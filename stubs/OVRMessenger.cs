// Stand-in for the Oculus SDK's messenger: its event table and Cleanup(), which MessengerHelper calls.
using System;
using System.Collections.Generic;

public static class OVRMessenger
{
	public static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	public static void Cleanup()
	{
		eventTable.Clear();
	}
}
