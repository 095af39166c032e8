// Stand-ins for the ad services: the game's ad manager, the Unity Ads SDK and the Chartboost SDK.
// No ad network is reached; each prints the line a player would notice.
using System;

public enum eGameStates
{
	MAINMENU,
	GAMEPLAY
}

public static class AdsManager
{
	public static void ShowGameStateAd (eGameStates state)
	{
		Console.WriteLine ("ad: " + state);
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isReady (string placementId)
		{
			return true;
		}

		public static void Show ()
		{
			Console.WriteLine ("ad shown");
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation
	{
		HomeScreen
	}

	public static class Chartboost
	{
		public static void showMoreApps (CBLocation location)
		{
			Console.WriteLine ("more apps: " + location);
		}
	}
}
