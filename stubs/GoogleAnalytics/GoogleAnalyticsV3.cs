// Stand-in for the Google Analytics plug-in: no network, each call writes one log line.
using UnityEngine;

public class GoogleAnalyticsV3
{
	public static GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();

	public void StartSession() { Engine.Log("GoogleAnalytics.StartSession"); }
	public void LogScreen(string title) { Engine.Log("GoogleAnalytics.LogScreen: " + title); }

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Engine.Log($"GoogleAnalytics.LogEvent: {eventCategory} / {eventAction} / {eventLabel} / {value}");
	}
}
