// The start: plays the Unity player's part, building the scene and running its frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	static GameObject[] panels;

	/// <summary>
	/// Assigns non-public instance fields by reflection from name and value pairs, e.g. ("delay",
	/// 110f). The array must have an even length, and each name must be a field of the target's own
	/// type, or the call throws.
	/// </summary>
	public static void Set (object target, params object[] fields) {
		for (int i = 0; i < fields.Length; i += 2)
			target.GetType ().GetField ((string)fields [i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, fields [i + 1]);
	}

	public static void Build () {
		Player.NewScene ();
		var canvas = new GameObject ("Canvas", null);
		var main = new GameObject ("MainPanel", canvas);
		var loading = new GameObject ("LoadingPanel", canvas);
		var error = new GameObject ("ErrorPanel", canvas);
		var busy = new GameObject ("ServerBusyPanel", canvas);
		panels = new[] { main, loading, error, busy };
		// In the controller's array, index 0 is MainPanel and index 1 is LoadingPanel; the error
		// and server-busy panels are held in separate fields.
		Set (canvas.AddComponent<PanelsController> (), "panels", new[] { main, loading }, "errorPanel", error, "serverBusyPanel", busy);
		var services = new GameObject ("Services", null);
		var appodeal = services.AddComponent<AppodealAutoStart> ();
		Set (appodeal, "appKey", "app-key", "autostart", true);
		var analytics = services.AddComponent<GoogleAnalytics> ();
		services.AddComponent<AnalyticsAutoStart> ();
		Set (services.AddComponent<DropAppScript> (), "delay", 110f);
		var bar = loading.AddComponent<BarLoader> ();
		var barLoad = new GameObject ("BarLoad", loading).AddComponent<Image> ();
		barLoad.rectTransform.rect.width = 200;
		Set (bar, "barLoad", barLoad, "objectForCall", canvas, "appodeal", appodeal);
		var login = new GameObject ("Login", main).AddComponent<Text> ();
		Set (main.AddComponent<MainPanelUIController> (), "analytics", analytics, "loader", bar, "loginField", login);
		// Player.Run skips components on inactive objects, so BarLoader gets no Start or Update
		// until LoadingPanel is switched on.
		foreach (var panel in panels.Skip (1))
			panel.SetActive (false);
	}

	public static void Confirm (string login) {
		GameObject.Find ("Login").GetComponent<Text> ().text = login;
		GameObject.Find ("MainPanel").GetComponent<MainPanelUIController> ().onConfimClick ();
	}

	/// <summary>
	/// Names the active panels in Build's order, e.g. "MainPanel ErrorPanel".
	/// </summary>
	public static string Shown () => string.Join (" ", panels.Where (p => p.activeSelf).Select (p => p.name));

	static void Main (string[] args) {
		Build ();
		// Runs exactly one frame, because 0.5 is not below 0.5, so each Start runs before the
		// login is confirmed.
		Player.Run (0.5f);
		Confirm (args.Length > 0 ? args [0] : "");
		// Stops only once Application.Quit sets Player.quit.
		Player.Run (float.PositiveInfinity);
		Console.WriteLine (Shown ());
	}
}
