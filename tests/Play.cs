using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays scenes as the start joins them: its registration, Application.LoadLevel, frames and taps.
/// What the ad stand-in and the loads print is kept in Said.
/// </summary>
public abstract class Play {
	readonly StringWriter said = new StringWriter ();

	protected Play () {
		Console.SetOut (said);
		Program.Register ();
	}

	protected string Said { get { return said.ToString (); } }

	/// <summary>Loads the scene; its controller starts on the next frame.</summary>
	protected static void Load (string scene) {
		Application.LoadLevel (scene);
		Host.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
	}

	protected static void Run (float seconds) { Host.Run (seconds); }

	protected static void Tap (string name) { Assert.True (Host.Tap (name), "nothing answers a tap on " + name); }

	/// <summary>Runs frames until done, as a player waits; 30 seconds at most.</summary>
	static void Until (Func<bool> done, string what) {
		for (float waited = 0; !done (); waited += Host.step) {
			Assert.True (waited < 30, what);
			Host.Frame ();
		}
	}

	/// <summary>Waits until the thing answers a tap.</summary>
	protected static void Press (string name) { Until (() => Host.Tap (name), name + " never answers a tap"); }

	/// <summary>Waits until "next" has come in and sways.</summary>
	protected static void Arrive () { Until (() => Has<LeftArrowEffect> ("next"), "next never comes"); }

	protected static Transform At (string name) { return GameObject.Find (name).transform; }

	protected static float Alpha (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a; }

	protected static string Sprite (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().CurrentSprite?.name; }

	protected static bool Has<T> (string name) where T : Component { return GameObject.Find (name).GetComponents<T> ().Length > 0; }

	protected static void Near (float expected, float actual) { Assert.Equal (expected, actual, 3); }

	protected static void Near (float x, float y, Vector3 actual) {
		Near (x, actual.x);
		Near (y, actual.y);
	}

	/// <summary>Waits for "next", taps it and checks that the following scene comes.</summary>
	protected static void Next (string scene) {
		Arrive ();
		Tap ("next");
		Host.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
	}
}
