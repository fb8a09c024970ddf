// Stand-in for the Google Analytics plug-in (not the plug-in): the host puts one in every scene,
// and LogScreen prints the screen's name instead of sending it.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	public GoogleAnalytics() { instance = this; }

	public void LogScreen(string title) { System.Console.WriteLine("Analytics: " + title); }
}
