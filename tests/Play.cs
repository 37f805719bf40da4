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

	/// <summary>Runs frames until the thing answers a tap, as a player waits for it.</summary>
	protected static void Press (string name) {
		for (float waited = 0; !Host.Tap (name); waited += Host.step) {
			Assert.True (waited < 30, name + " never answers a tap");
			Host.Frame ();
		}
	}

	protected static Transform At (string name) { return GameObject.Find (name).transform; }

	protected static float Alpha (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a; }

	protected static string Sprite (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().CurrentSprite?.name; }

	protected static bool Has<T> (string name) where T : Component { return GameObject.Find (name).GetComponents<T> ().Length > 0; }

	protected static void Near (float expected, float actual) { Assert.Equal (expected, actual, 3); }

	protected static void Near (float x, float y, Vector3 actual) {
		Near (x, actual.x);
		Near (y, actual.y);
	}

	/// <summary>Waits for "next" to come, taps it and checks that the following scene comes.</summary>
	protected static void Next (string scene) {
		for (float waited = 0; !Has<LeftArrowEffect> ("next"); waited += Host.step) {
			Assert.True (waited < 30, "next never comes");
			Host.Frame ();
		}
		Tap ("next");
		Host.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
	}
}
