/*
 * Exposes the inspector-assigned GoogleAnalyticsV4 instance through a static field set in Awake,
 * so other scripts can log screens and events without holding a reference.
 */
using UnityEngine;

	public class UniversalAnalytics : MonoBehaviour {

		public GoogleAnalyticsV4 GAPrefab;
		public static GoogleAnalyticsV4 googleAnalytics;

		void Awake()
		{
			googleAnalytics = GAPrefab;
		}

		void Destroy()
		{
		}

		public static void LogScreenView(string screenName)
		{
			googleAnalytics.LogScreen (screenName);
		}

		public static void LogEvent(string category, string action, string label, int value = 0)
		{
			googleAnalytics.LogEvent (category, action, label, value);
		}
	}
