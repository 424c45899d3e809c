/*
 * Logs a start event to the required GoogleAnalytics component once, then logs a processed event
 * each time accumulated frame time reaches update_Time.
 */
using UnityEngine;

[RequireComponent(typeof(GoogleAnalytics))]
public class AnalyticsAutoStart : MonoBehaviour {


	private const string PROCESSED_TITLE = "PROC_TITLE";
	private const string PROCESSED = "PROCESSED";
	private const string START_TITLE = "START_TITLE";
	private const string START = "START";

	private float current_time;

	[SerializeField]
	private float update_Time = 5.0f;

	// Use this for initialization
	void Start () {
		var analytics = GetComponent<GoogleAnalytics>();
		analytics.LogEvent (START_TITLE, START);
	}
	
	// Update is called once per frame
	void Update () {
	
		// The frame that crosses the threshold resets the counter without adding its delta, so
		// with the default 5 each interval runs about one frame past 5 seconds.
		if (current_time >= update_Time) {
			current_time = 0;
			Debug.Log(PROCESSED);
			SendProcessed();
		}
		else {
			current_time += Time.deltaTime;
		}
	}

	void SendProcessed() {
		GetComponent<GoogleAnalytics> ().LogEvent (PROCESSED_TITLE, PROCESSED);
	}
}
