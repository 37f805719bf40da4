/*
 * Checks the animated effect components by sampling a transform value once per simulated frame and
 * counting how often it crosses a chosen middle value. One test drives the downArrow method of the
 * first MonoBehaviour on each scene object in scenes 3 to 14. The other attaches five effects to
 * bare objects and needs each of them to swing back and forth.
 */
using System;
using UnityEngine;
using Xunit;

public class Effects : Play {
	/// <summary>How often the value crosses the middle of its swing within the seconds given.</summary>
	static int Swings (Func<float> value, float middle, float seconds) {
		int crossings = 0;
		// The starting side is read before any frame runs; a value exactly at the middle counts as
		// above it.
		bool below = value () < middle;
		for (float t = 0; t < seconds; t += Host.step) {
			Host.Frame ();
			// Each sampled frame on the other side flips the side and counts once, so samples 1,
			// 0.3, 0.5 around a middle of 0.4 give two crossings; three or more means the value
			// went back and forth.
			if (value () < middle != below) {
				below = !below;
				crossings++;
			}
		}
		return crossings;
	}

	[Fact]
	public void EveryControllersDownArrowLeavesOneFreshArrowEffect () {
		for (int number = 3; number <= 14; number++) {
			Load ("Scene" + number);
			GameObject arrow = GameObject.Find ("Arrow");
			arrow.AddComponent<LeftArrowEffect> ();
			arrow.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			// dynamic binds downArrow at run time to whatever type the object's first
			// MonoBehaviour has.
			dynamic scene = GameObject.Find ("Scene" + number).GetComponents<MonoBehaviour> ()[0];
			scene.downArrow (1f, 2f);
			Host.Frame ();
			// A second call one frame later must win. It leaves exactly one DownArrowEffect in
			// place of the LeftArrowEffect added above, and the arrow is opaque again after the
			// transparent colour.
			scene.downArrow (-3f, 0.5f);
			Near (-3f, 0.5f, arrow.transform.position);
			Assert.Equal (1, Alpha ("Arrow"));
			Assert.Single (arrow.GetComponents<DownArrowEffect> ());
			Assert.Empty (arrow.GetComponents<LeftArrowEffect> ());
			Assert.True (Swings (() => arrow.transform.position.y, 0.4f, 2) >= 3, "Scene" + number);
			Near (-3f, arrow.transform.position.x);
		}
	}

	[Fact]
	public void JellyScaleAndArrowEffectsSquashOrSwayBackAndForth () {
		Transform jelly = new GameObject ("jelly").AddComponent<jellyeffect> ().transform;
		Transform scale = new GameObject ("scale").AddComponent<scale2> ().transform;
		Transform arrow = new GameObject ("arrow").AddComponent<rightarrow> ().transform;
		Transform next = new GameObject ("next").AddComponent<LeftArrowEffect> ().transform;
		Transform title = new GameObject ("title").AddComponent<ArrowEffect> ().transform;
		Assert.True (Swings (() => jelly.localScale.x, 0.95f, 3) >= 3);
		Assert.True (Swings (() => scale.localScale.y, 0.925f, 3) >= 3);
		Assert.True (Swings (() => arrow.position.x, -0.1f, 3) >= 3);
		Assert.True (Swings (() => next.position.x, -0.1f, 3) >= 3);
		Assert.True (Swings (() => title.position.y, 0.1f, 3) >= 3);
	}
}
