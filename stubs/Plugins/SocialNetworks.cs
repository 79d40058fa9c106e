// A stand-in for the share plug-in (the phone's share sheet): nothing is shared; it prints what it was
// handed.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Debug.Log("[share] " + title + " " + url);
	}
}
