// The start: a short example doing the host's part. It registers the fifteen scenes with their
// controllers and buttons, loads Scene1, then reads lines from standard input:
// "tap NAME", "wait SECONDS" and "show NAME".
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Each scene's controller and buttons; a button sends its own name to the controller unless
	/// given "=message" or "=message(number)".
	/// </summary>
	public static void Register () {
		Host.Register ("Scene1", typeof (MainMenuController), "play", "rateus");
		Host.Register ("Scene2", typeof (PizzaSelectScene), "pizza1=pizza(1)", "pizza2=pizza(2)", "pizza3=pizza(3)", "pizza4=pizza(4)");
		Host.Register ("Scene3", typeof (CakeMixingStageThree), "egghint1=egg1", "egghint2=egg2", "next");
		Host.Register ("Scene4", typeof (CakeMixingStageFour), "machinebtn=machine", "next");
		Host.Register ("Scene5", typeof (PourSceneController), "next");
		Host.Register ("Scene6", typeof (LiverSceneController), "liver", "next");
		Host.Register ("Scene7", typeof (BreadIntroScene), "liver", "next");
		Host.Register ("Scene8", typeof (BreadMachineScene), "machine", "next");
		Host.Register ("Scene9", typeof (PlateBeltScene), "next");
		Host.Register ("Scene10", typeof (SauceSpreadController), "chilli", "mayo", "next");
		Host.Register ("Scene11", typeof (ToppingPlacementController), "next");
		Host.Register ("Scene12", typeof (MatchScene), "next");
		Host.Register ("Scene13", typeof (PizzaPickScene), "pick1=pizza(1)", "pick2=pizza(2)", "pick3=pizza(3)", "pick4=pizza(4)", "next");
		Host.Register ("Scene14", typeof (CarScene), "next");
		Host.Register ("Scene15", typeof (ResultScene), "home", "retry", "rateus");
		// Sprites the scene files hold hidden, which the scripts only fade or show: the logo, the mixer's liquid.
		Host.loaded = scene => {
			string[] hidden = scene == "Scene1" ? new[] { "LogoObject" } : scene == "Scene4" ? new[] { "finalliquid1", "finalliquid2" } : new string[0];
			foreach (string name in hidden)
				GameObject.Find (name).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		};
	}

	static string Show (string name) {
		Transform t = GameObject.Find (name).transform;
		tk2dSprite sprite = t.GetComponent<tk2dSprite> ();
		return string.Format (CultureInfo.InvariantCulture, "{0}: position ({1}, {2}) scale ({3}, {4}) z {5} alpha {6} sprite {7}",
			name, t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.eulerAngles.z, sprite.color.a, sprite.CurrentSprite?.name ?? "-");
	}

	static void Main () {
		Register ();
		Application.LoadLevel ("Scene1");
		Host.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 2);
			if (words[0] == "tap" && !Host.Tap (words[1]))
				Console.WriteLine ("tap " + words[1] + ": nothing answers");
			else if (words[0] == "wait")
				Host.Run (float.Parse (words[1], CultureInfo.InvariantCulture));
			else if (words[0] == "show")
				Console.WriteLine (Show (words[1]));
		}
	}
}
