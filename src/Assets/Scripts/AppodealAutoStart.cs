/*
 * Initializes the Appodeal SDK with the serialized app key on start. When autostart is set, it
 * shows an ad every turn_Time seconds, and other scripts can call showVideo directly.
 */
using UnityEngine;

public class AppodealAutoStart : MonoBehaviour {

	[SerializeField]
	private string appKey;

	[SerializeField]
	private float turn_Time = 15.0f;
	[SerializeField]
	private bool autostart;

	private float currentTimer;

	// Use this for initialization
	void Start () {

		if (appKey == null) 
			throw new System.Exception();

		// The same 129 value is passed to initialize and show, so both calls must change together.
		AppodealAds.Unity.Api.Appodeal.initialize (appKey, 129);
	
	}
	
	// Update is called once per frame
	void Update () {
		if (autostart) {
			if (currentTimer >= turn_Time) {
				showVideo ();
				currentTimer = 0f;
			} else {
				currentTimer += Time.deltaTime;
			}
		}
	}

	public void showVideo() {
		Debug.Log ("VIDEO SHOWED!");
		AppodealAds.Unity.Api.Appodeal.show (129);
	}
}
