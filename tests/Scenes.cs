using UnityEngine;
using Xunit;

/// <summary>Each scene played from its Start to its next scene, as a player would.</summary>
public class Scenes : Play {
	[Fact]
	public void MainMenuShowsTheLogoOnTheFirstVisitThenTheMenu () {
		GameManager.Instance.b_IsFirstTime = false;
		Load ("Scene1");
		At ("MainMenu").position = new Vector2 (0, 10);
		Run (1);
		Assert.Equal (1, Alpha ("LogoObject"));
		Near (0, 10, At ("MainMenu").position);
		Run (9);
		Assert.Equal (0, Alpha ("LogoObject"));
		Near (0, 0, At ("MainMenu").position);
		Near (0.1187077f, -1.59f, At ("car").position);
		Near (-3.61718f, -0.9655066f, At ("play").position);
		Tap ("rateus");
		Assert.Contains ("RateUs asked", Said);
		Tap ("play");
		Host.Frame ();
		Assert.Equal ("Scene2", Application.loadedLevelName);
	}
}
