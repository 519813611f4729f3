// Stand-in for the GoogleAnalytics plug-in (an analytics service, not rebuilt): the scene's object
// becomes the instance, and a logged screen is written to the console.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public void Awake() => instance = this;
	public void LogScreen(string title) => Debug.Log("[analytics] " + title);
}
