/*
 * Animates a loading bar that fills over maxVal seconds and shows ads through the linked
 * AppodealAutoStart. An ad is requested at start, once at half fill, and at full fill, where it
 * also asks the Canvas PanelsController for a server-busy panel before restarting.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarLoader : MonoBehaviour {

	[SerializeField]
	private Image bar;
	[SerializeField]
	private Image barLoad;
	[SerializeField]
	private GameObject objectForCall;
	[SerializeField]
	private string method;

	[SerializeField]
	private AppodealAutoStart appodeal;

	[SerializeField]
	[Range(0.01f, 5f)]
	private float updateFrequancy = 1f; 

	private float timer;
	[SerializeField]
	private float maxVal = 100;
	private float steep;
	private float max_size;

	private PanelsController controller;

	private bool isShowed;
	
	// Use this for initialization
	void Start () {
		isShowed = false;
		controller = GameObject.Find ("Canvas").GetComponent<PanelsController> ();
		max_size = barLoad.rectTransform.rect.width;
		// Steep is width per second: with a width of 400 and maxVal 100, the bar fills at 4 units
		// per second and takes 100 seconds.
		steep = max_size / maxVal;

		Debug.Log ("Size x = " + barLoad.rectTransform.rect.width);
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		float val = timer * steep;


		if (val >= max_size) {
			timer = 0f;
			isShowed = false;
			// The timer resets on every full cycle, but the ad and panel only follow when
			// objectForCall is assigned.
			if (objectForCall != null) {
				Debug.Log("SERVER BUSY!");
				showVideo();
				controller.showServerBusyPanel(); 
			}
		} else {
			// The isShowed flag limits the halfway ad to once per cycle and is cleared on each
			// full reset.
			if (val >= max_size/2 && !isShowed) {
				isShowed = true;
				showVideo();
			}
		}



		// The width offset rises from -max_size toward 0 as the timer grows.
		barLoad.rectTransform.sizeDelta = new Vector2 (-max_size + timer * steep, 0f);
	}

	/// <summary>
	/// Restarts from empty and requests an ad, but leaves isShowed as it was.
	/// </summary>
	public void startBar() {
		timer = 0f;
		showVideo ();
	}

	public void StopBar() {
	}

	public void showVideo() {
		if (appodeal != null) {
			appodeal.showVideo();
		}
	}
}
