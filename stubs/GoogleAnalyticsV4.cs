// Stand-in for the Google Analytics SDK's GoogleAnalyticsV4 component: nothing is sent; each hit is printed
// and kept for the run.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public readonly List<string> hits = new List<string> ();

	public void LogScreen (string title)
	{
		Hit ("analytics screen: " + title);
	}

	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value)
	{
		Hit ("analytics event: " + eventCategory + "/" + eventAction + "/" + eventLabel + "/" + value);
	}

	void Hit (string hit)
	{
		hits.Add (hit);
		Console.WriteLine (hit);
	}
}
