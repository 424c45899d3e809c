/*
 * Handles the main panel's confirm action by first logging an analytics event. A login of two
 * characters or fewer opens the parent PanelsController's error panel. Otherwise the field is
 * cleared, panel 0 switches to panel 1 and the loader bar starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MainPanelUIController : MonoBehaviour {

	[SerializeField]
	private GoogleAnalytics analytics;

	[SerializeField]
	private BarLoader loader;

	[SerializeField]
	private Text loginField;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	[SerializeField]
	private string title = "MainPanel";
	[SerializeField]
	private string action = "Confirmed";

	public void onConfimClick() {
		analytics.LogEvent (title, action);

		// Without an assigned login field, validation is skipped entirely.
		if (loginField != null) {
			if (loginField.text.Length <= 2) {
				GetComponentInParent<PanelsController>().showErorPanel();
				return;
			} else {
				loginField.text = String.Empty;
			}
		}

		GetComponentInParent<PanelsController>().OffPanel(0);
		GetComponentInParent<PanelsController>().OnPanel(1);

		if (loader!=null) {
			loader.startBar ();
		}
	}
}
