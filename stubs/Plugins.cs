// Stand-ins for the Appodeal and Google Analytics plugins: they only log each call.
using UnityEngine;

namespace AppodealAds.Unity.Api {
	public class Appodeal {
		public static void initialize (string appKey, int adTypes) => Debug.Log ("Appodeal.initialize " + appKey + " " + adTypes);

		public static void show (int adTypes) => Debug.Log ("Appodeal.show " + adTypes);
	}
}

public class GoogleAnalytics : MonoBehaviour {
	public void LogEvent (string title, string action) => Debug.Log ("GoogleAnalytics " + title + " " + action);
}
