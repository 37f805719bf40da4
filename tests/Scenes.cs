/*
 * Plays each numbered scene through the Play helpers. Load opens a scene, Run and Arrive let
 * frames pass, and Press and Tap touch named objects. Near, Alpha and Sprite read back positions,
 * transparency and sprite names. Static state such as PizzaSelectScene.pizzaselect and
 * GameManager.Instance.b_IsFirstTime is set before frames run so the scene reads it. Most tests
 * finish with Next, which moves on to the following scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Each scene played from its Start to its next scene, as a player would.</summary>
public class Scenes : Play {
	[Fact]
	public void MainMenuShowsTheLogoOnTheFirstVisitThenTheMenu () {
		Load ("Scene1");
		GameManager.Instance.b_IsFirstTime = false;
		// The menu is moved off its place so its later return to the origin can be seen.
		At ("MainMenu").position = new Vector2 (0, 10);
		Run (1);
		Assert.Equal (1, Alpha ("LogoObject"));
		Near (0, 10, At ("MainMenu").position);
		Near (0, At ("car").localScale.x);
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
		// A second load in the same run must place the car within 4 seconds at full scale, where
		// the first load started it at scale 0.
		Load ("Scene1");
		Run (4);
		Near (0.1187077f, -1.59f, At ("car").position);
		Near (1, At ("car").localScale.x);
	}

	[Fact]
	public void PizzaChoiceOpensOnceThePizzasHaveArrivedAndCarriesTheChoice () {
		Load ("Scene2");
		// Host.Tap is expected to report false, since the pizzas have not yet had their 4 seconds
		// to arrive.
		Assert.False (Host.Tap ("pizza3"));
		Run (4);
		Near (-1.230902f, -1.552831f, At ("pizza4").position);
		Assert.Contains ("ShowAdmobInterstitial asked", Said);
		Tap ("pizza3");
		Host.Frame ();
		Assert.Equal ("Scene3", Application.loadedLevelName);
		// The static choice of pizza3 survives the scene change as 3.
		Assert.Equal (3, PizzaSelectScene.pizzaselect);
	}

	[Fact]
	public void CakeMixingPoursFiveItemsThenCracksBothEggs () {
		Load ("Scene3");
		// These are the z angles that items 1 to 5 reach after each pour, indexed from 0 while the
		// items are numbered from 1.
		float[] angles = { -79.13f, -100.04f, -79.13f, -84.68f, -96.02f };
		for (int i = 1; i <= 5; i++) {
			Press ("item" + i);
			Run (1.1f);
			Near (angles[i - 1], At ("item" + i).eulerAngles.z);
		}
		Press ("egg2");
		Near (-3.321506f, -1.873261f, At ("item6").position);
		// egghint1 is expected to take no tap until egg1 has been pressed.
		Assert.False (Host.Tap ("egghint1"));
		Press ("egg1");
		Press ("egghint1");
		Press ("egghint2");
		Arrive ();
		Near (-8.2f, -1.873261f, At ("item6").position);
		Near (3.47f, 1.304025f, At ("next").localPosition);
		Next ("Scene4");
	}

	[Fact]
	public void MixerStartsOnceInThenBlendsAndLeaves () {
		Load ("Scene4");
		Assert.False (Host.Tap ("machinebtn"));
		Press ("machinebtn");
		Near (6.218927f, 0.4927905f, At ("machine").localPosition);
		Run (2);
		// Midway through the blend the liquid is only partly opaque, and it is full once the scene
		// settles.
		Assert.InRange (Alpha ("finalliquid1"), 0.3f, 0.9f);
		Arrive ();
		Assert.True (Alpha ("finalliquid1") >= 1);
		Near (0, At ("butter1").localScale.x);
		Near (5.68f, At ("machine").localPosition.y);
		Next ("Scene5");
	}

	[Fact]
	public void PouringFillsFourTrolliesAsTheGaugeSinks () {
		Load ("Scene5");
		// These are the gauge heights after each of the four pours, sinking from 1.3 to 0.6.
		float[] gauge = { 1.3f, 1.2f, 1f, 0.6f };
		for (int i = 0; i < 4; i++) {
			Press ("pourobj");
			Press ("pour2");
			Near (gauge[i], At ("finalliquid1").localScale.y);
		}
		Arrive ();
		Near (0.7f, At ("trollyb1").localScale.y);
		Near (0.9f, At ("trollyb4").localScale.y);
		Next ("Scene6");
	}

	[Fact]
	public void MachineTakesFourLoadsWhileTheNeedleTurns () {
		Load ("Scene6");
		Tap ("liver");
		for (int i = 1; i <= 4; i++) {
			Press ("trollyb1layer");
			Run (1.5f);
			// The needle turns 50 degrees down per load, so after four loads it expects -200.
			Near (-50 * i, At ("needle").eulerAngles.z);
		}
		Next ("Scene7");
	}

	[Fact]
	public void LeverDropsFourLoavesOnceAndAsksForTheAd () {
		Load ("Scene7");
		Tap ("liver");
		// The lever takes one pull only, and the second tap is expected to report false.
		Assert.False (Host.Tap ("liver"));
		Arrive ();
		Run (1);
		foreach (string loaf in new[] { "finalbread", "finalbread1", "finalbread2", "finalbread3" })
			Near (6.62f, -2.34f, At (loaf).localPosition);
		// ShowUnityAd must appear on exactly one line of Said, so the ad is asked for once.
		Assert.Single (Said.Split ('\n'), line => line.Contains ("ShowUnityAd"));
		Next ("Scene8");
	}

	[Fact]
	public void BreadMachineShapesFourLoavesOnlyOnceEachIsIn () {
		Load ("Scene8");
		Run (3.5f);
		Assert.False (Host.Tap ("machine"));
		for (int i = 0; i < 4; i++) {
			// Each loaf needs bread, two machine presses and then mainbread, repeated four times.
			Press ("bread");
			Press ("machine");
			Press ("machine");
			Press ("mainbread");
		}
		Next ("Scene9");
	}

	[Fact]
	public void PlateBeltMovesOnOnlyAfterAllFourPlates () {
		Load ("Scene9");
		for (int i = 1; i <= 3; i++)
			Press ("plate" + i);
		Run (3);
		Near (10.3f, At ("mainbread").localPosition.x);
		// After three plates the belt stays at 10.3 and next has no LeftArrowEffect, so progress
		// waits for plate4.
		Assert.False (Has<LeftArrowEffect> ("next"));
		Press ("plate4");
		Arrive ();
		Near (19.95f, At ("mainbread").localPosition.x);
		Next ("Scene10");
	}

	[Fact]
	public void SauceTakesChilliThenMayoFourTimes () {
		Load ("Scene10");
		Run (3);
		Assert.False (Host.Tap ("mayo"));
		for (int i = 0; i < 4; i++) {
			Press ("chilli");
			Run (0.2f);
			// While held, the chilli bottle is squashed to between 0.9 and 0.99. After Arrive, its
			// bottleeffect is gone and its scale is back to 1.
			Assert.InRange (At ("chilli").localScale.x, 0.9f, 0.99f);
			Press ("mayo");
		}
		Arrive ();
		Assert.Empty (GameObject.Find ("chilli").GetComponents<bottleeffect> ());
		Near (1, At ("chilli").localScale.x);
		foreach (string piece in new[] { "breadchill1", "breadchilli2", "breadchill3", "breadchilli4" })
			Assert.Equal ("hotchilli (2)", Sprite (piece));
		for (int i = 1; i <= 4; i++)
			Assert.Equal ("mayonaise (2)", Sprite ("breadmayo" + i));
		Near (24.31f, At ("mainbread").localPosition.x);
		Near (6, At ("chilli").localPosition.y);
		Near (6, At ("mayo").localPosition.y);
		Next ("Scene11");
	}

	[Fact]
	public void ToppingsGoOnFourBreadsOneAtATime () {
		Load ("Scene11");
		// The choice is set after Load and a frame is run, so the sprites below come from choice
		// 2.
		PizzaSelectScene.pizzaselect = 2;
		Host.Frame ();
		Assert.Equal ("bowl meat", Sprite ("top2"));
		Assert.Equal ("meat", Sprite ("t2"));
		Assert.Equal ("meat", Sprite ("hint2"));
		// There are 24 presses in all: six toppings on each of four breads. Each hint stays opaque
		// and next stays unarmed until the last one.
		for (int bread = 1; bread <= 4; bread++)
			for (int i = 1; i <= 6; i++) {
				Press ("t" + i);
				Assert.False (Has<LeftArrowEffect> ("next"));
				Assert.Equal (1, Alpha ("hint" + i));
			}
		Next ("Scene12");
	}

	[Fact]
	public void MatchIsStruckAfterFourPicksAndLightsTheFire () {
		Load ("Scene12");
		for (int i = 1; i <= 4; i++)
			Press ("pick" + i);
		Press ("stick");
		Near (2.926495f, 0.36f, At ("match").position);
		Press ("stick2");
		for (int i = 1; i <= 5; i++)
			Assert.True (GameObject.Find ("FireMobile" + i).GetComponent<ParticleSystem> ().isPlaying);
		Next ("Scene13");
	}

	[Fact]
	public void BakedPizzasArePackedOnceEachBeforeNextComes () {
		Load ("Scene13");
		PizzaSelectScene.pizzaselect = 4;
		Host.Frame ();
		for (int i = 1; i <= 4; i++) {
			Assert.Equal ("fujita pizza baked", Sprite ("pizza" + i));
			Assert.False (Has<LeftArrowEffect> ("next"));
			Tap ("pick" + i);
			Assert.Equal ("close pack", Sprite ("pick" + i));
			Run (2);
		}
		// After four packs, pick1 is expected to take no more taps.
		Assert.False (Host.Tap ("pick1"));
		Next ("Scene14");
	}

	[Fact]
	public void DeliveryCarLeavesWithThePizza () {
		Load ("Scene14");
		Press ("pizza4");
		Near (-0.08f, 0, At ("mainpizza").position);
		Run (2);
		Assert.InRange (At ("t2").eulerAngles.z, -1080, -1);
		Arrive ();
		Near (9.26f, -1.13f, At ("car").position);
		Next ("Scene15");
	}

	[Fact]
	public void ResultDrivesInThenOffersHomeRetryAndRating () {
		Load ("Scene15");
		// After 8 seconds the car and the camera both sit near x 28.6.
		Run (8);
		Near (28.63f, -0.9f, At ("car").position);
		Near (28.67f, 0, At ("tk2dCamera").position);
		Near (32.87156f, -1.68f, At ("rateus").position);
		Assert.Contains ("ShowChartboost asked", Said);
		Tap ("rateus");
		Assert.Contains ("RateUs asked", Said);
		Tap ("retry");
		Host.Frame ();
		Assert.Equal ("Scene2", Application.loadedLevelName);
		Load ("Scene15");
		// With the first-time flag set to true, home leads to Scene1 and the menu returns to the
		// origin within 0.1 seconds.
		GameManager.Instance.b_IsFirstTime = true;
		Tap ("home");
		Host.Frame ();
		Assert.Equal ("Scene1", Application.loadedLevelName);
		At ("MainMenu").position = new Vector2 (0, 10);
		Run (0.1f);
		Near (0, 0, At ("MainMenu").position);
	}
}
