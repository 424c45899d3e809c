/*
 * Each test builds a fresh scene and runs one frame, so every Start has already run. It then
 * drives more frames or calls, and checks the captured console log and which panels are shown.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AppTests {

	StringWriter log = new ();

	public AppTests () {
		// Console.SetOut is process-wide, so the log collects output from every frame and every
		// plugin stub.
		Console.SetOut (log);
		Program.Build ();
		Player.Run (0.5f);
	}

	/// <summary>
	/// Counts occurrences by splitting the log, e.g. two matches give three pieces, so the result
	/// is 2.
	/// </summary>
	int Count (string line) => log.ToString ().Split (line).Length - 1;

	[Fact]
	public void ConfirmWithThreeCharactersShowsLoadingAndStartsBar () {
		Program.Confirm ("abc");
		Assert.Equal ("LoadingPanel", Program.Shown ());
		Assert.Equal ("", GameObject.Find ("Login").GetComponent<Text> ().text);
		Assert.Equal (1, Count ("VIDEO SHOWED!"));
	}

	[Fact]
	public void ConfirmWithTwoCharactersShowsError () {
		Program.Confirm ("ab");
		Assert.Equal ("MainPanel ErrorPanel", Program.Shown ());
		Assert.Equal (0, Count ("VIDEO SHOWED!"));
	}

	[Fact]
	public void BarShowsVideoAtHalfThenServerBusyWhenFull () {
		Program.Set (GameObject.Find ("Services").GetComponent<AppodealAutoStart> (), "autostart", false);
		Program.Confirm ("abc");
		Player.Run (49.5f);
		Assert.Equal (1, Count ("VIDEO SHOWED!"));
		Player.Run (50f);
		Assert.Equal (2, Count ("VIDEO SHOWED!"));
		Player.Run (0.5f);
		Assert.Equal (1, Count ("SERVER BUSY!"));
		Assert.Equal ("LoadingPanel ServerBusyPanel", Program.Shown ());
	}

	[Fact]
	public void AnalyticsSendsStartThenProcessedEveryUpdateTime () {
		Assert.Equal (1, Count ("START_TITLE START"));
		Player.Run (4.5f);
		Assert.Equal (0, Count ("PROC_TITLE"));
		Player.Run (6f);
		Assert.Equal (2, Count ("PROC_TITLE PROCESSED"));
	}

	[Fact]
	public void AppodealInitializesWithKeyAndShowsVideoEveryTurnTime () {
		Assert.Equal (1, Count ("Appodeal.initialize app-key 129"));
		Player.Run (14.5f);
		Assert.Equal (0, Count ("Appodeal.show"));
		Player.Run (16.5f);
		Assert.Equal (2, Count ("Appodeal.show 129"));

		Program.Build ();
		Program.Set (GameObject.Find ("Services").GetComponent<AppodealAutoStart> (), "appKey", null);
		// Call uses DoNotWrapExceptions, so an exception from Start reaches the test as it is;
		// Assert.Throws matches only the exact type Exception.
		Assert.Throws<Exception> (() => Player.Run (0.5f));
	}

	[Fact]
	public void AppQuitsOnceDelayHasPassed () {
		// Together with the constructor's frame, 220 half-second frames have run at this point.
		Player.Run (109.5f);
		Assert.False (Player.quit);
		Player.Run (0.5f);
		Assert.True (Player.quit);
	}

	[Fact]
	public void DropLogsDropped () {
		// Calls DropApp directly on a component added after Build, without running a frame.
		GameObject.Find ("Canvas").AddComponent<Drop> ().DropApp ();
		Assert.Equal (1, Count ("Dropped"));
	}
}
