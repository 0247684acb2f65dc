// Stand-in for the Etcetera Android device plug-in: each call only logs what the device would show and keeps it in lastShown.
using UnityEngine;

public static class EtceteraAndroid
{
	public static string lastShown;

	static void Show(string what) { lastShown = what; Debug.Log(what); }

	public static void showWebView(string url) { Show("[device] web view: " + url); }

	public static void askForReviewNow(string title, string message, bool isAmazon) { Show("[device] review prompt: " + title); }

	public static void resetAskForReview() { Debug.Log("[device] review prompt reset"); }
}
