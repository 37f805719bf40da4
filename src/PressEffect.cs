using UnityEngine;

/// <summary>
/// Marks what the player must press next. A press stops the object's jelly, removes this effect
/// (the scenes add a fresh one for the next press) and then does the object's step in its scene.
/// </summary>
public class PressEffect : MonoBehaviour {

	void OnMouseDown () {
		Destroy (GetComponent<jellyeffect> ());
		iTween.Stop (gameObject);
		transform.localScale = new Vector2 (1, 1);
		Destroy (this);

		string item = gameObject.name;
		if (item.StartsWith ("item")) {
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Scene3").GetComponent<CakeMixingStageThree> ().moveitem ();
		}
		if (item == "egg1" || item == "egg2") {
			// Cracking is the hint's own button: egghint1 sends egg1, egghint2 sends egg2.
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("egghint" + item.Substring (3)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("egghint" + item.Substring (3)).GetComponent<tk2dButton> ().enabled = true;
			CakeMixingStageThree.egg = CakeMixingStageThree.egg + 1;
		}
		if (item == "pourobj") {
			GameObject.Find ("Scene5").GetComponent<PourSceneController> ().moveitem ();
		}
		if (item == "pour2") {
			GameObject.Find ("Scene5").GetComponent<PourSceneController> ().moveitem2 ();
		}
		if (item == "trollyb1layer") {
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Scene6").GetComponent<LiverSceneController> ().itemmove ();
		}
		if (item == "bread") {
			// The loaf goes into the machine, which can then be tapped.
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("breadbhint").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("machine").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("machine").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
		if (item == "mainbread") {
			GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("breadbhint2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Scene8").GetComponent<BreadMachineScene> ().outobj ();
		}
		if (item.StartsWith ("plate")) {
			PlateBeltScene.plate = PlateBeltScene.plate + 1;
			if (PlateBeltScene.plate == 4) {
				GameObject.Find ("Scene9").GetComponent<PlateBeltScene> ().beltmove ();
			}
		}
		if (item.Length == 2 && item.StartsWith ("t")) {
			// The topping goes onto the bread and its hint shows there; six of them finish a bread.
			transform.position = GameObject.Find ("bread1").transform.position;
			GameObject.Find ("hint" + item.Substring (1)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			ToppingPlacementController.toping = ToppingPlacementController.toping + 1;
			if (ToppingPlacementController.toping == 6) {
				ToppingPlacementController.toping = 0;
				GameObject.Find ("Scene11").GetComponent<ToppingPlacementController> ().beltmove ();
			}
		}
		if (item.StartsWith ("pick")) {
			MatchScene.match = MatchScene.match + 1;
			if (MatchScene.match == 4) {
				GameObject.Find ("Scene12").GetComponent<MatchScene> ().itemmove ();
			}
		}
		if (item == "stick") {
			GameObject.Find ("Scene12").GetComponent<MatchScene> ().stickmove ();
		}
		if (item == "stick2") {
			GameObject.Find ("Scene12").GetComponent<MatchScene> ().firestart ();
		}
		if (item == "pizza4") {
			GameObject.Find ("Scene14").GetComponent<CarScene> ().carmove ();
		}
	}
}
