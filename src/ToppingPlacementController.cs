/*
 * Runs a topping minigame of four rounds: a bread rides the belt in, stops for the player, and
 * rides off before the scene resets for the next bread. Start sets the second topping's sprites
 * from PizzaSelectScene.pizzaselect and calls gamestart, whose tween ends in breadstop. The public
 * beltmove sends the bread off and ends in resetgame. resetgame counts finished breads in counter
 * and restores the scene, calling gamestart again for the first three and showing the next button
 * with particles and sounds on the fourth.
 */
using UnityEngine;

public class ToppingPlacementController : MonoBehaviour {
	/// <summary>
	/// Public static and reset to 0 in Start; being static, its value outlives the scene.
	/// </summary>
	public static int toping;
	/// <summary>
	/// Number of breads that have finished; it is raised only in resetgame.
	/// </summary>
	int counter;

	/// <summary>
	/// Hides and stops the shared Arrow and drops any existing arrow effect, so only one remains.
	/// It then places the arrow at (pX, pY, 0) with a fresh DownArrowEffect and shows it.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		iTween.Stop (GameObject.Find ("Arrow"));

		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}

		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent <DownArrowEffect>();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
	}

	void Start () {
		toping = 0;
		counter = 0;

		// pizzaselect values 1 to 4 swap the bowl, topping and hint sprites of slot 2 for
		// pineapple, meat, bbq or fujita. Any other value leaves the scene's own sprites.
		if (PizzaSelectScene.pizzaselect == 1) {
			GameObject.Find ("top2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("top2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bowl pine apple"));
			GameObject.Find ("t2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("t2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("pineapple"));
			GameObject.Find ("hint2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("hint2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("pineapple"));
		}
		if (PizzaSelectScene.pizzaselect == 2) {
			GameObject.Find ("top2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("top2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bowl meat"));
			GameObject.Find ("t2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("t2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("meat"));
			GameObject.Find ("hint2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("hint2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("meat"));
		}
		if (PizzaSelectScene.pizzaselect == 3) {
			GameObject.Find ("top2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("top2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bowl bbq"));
			GameObject.Find ("t2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("t2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bbq"));
			GameObject.Find ("hint2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("hint2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bbq"));
		}
		if (PizzaSelectScene.pizzaselect == 4) {
			GameObject.Find ("top2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("top2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bowl fujita"));
			GameObject.Find ("t2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("t2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("fujita"));
			GameObject.Find ("hint2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("hint2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("fujita"));
		}
		gamestart ();
	}
		
	void gamestart(){
		// Moves bread1 in world space to x 0.0766 over 3 s while the belt and rollers run;
		// breadstop fires on arrival.
		iTween.MoveTo (GameObject.Find ("bread1"), iTween.Hash ("x", 0.07664266f, "y", -1.831665f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete","breadstop","oncompletetarget",this.gameObject));
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		for (int i = 1; i <= 6; i++) {
			iTween.RotateTo(GameObject.Find("excel"+i), iTween.Hash("z",-1080f, "loopType", iTween.LoopType.loop, "speed", 250f, "easeType", iTween.EaseType.linear));
			iTween.Resume(GameObject.Find("excel"+i));
		}
	}

	/// <summary>
	/// Stops the belt and readies all six slots: PressEffect goes on each topping t1 to t6 and
	/// jellyeffect on each bowl, which resetgame removes later.
	/// </summary>
	void breadstop(){
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		for (int i = 1; i <= 6; i++) {
			iTween.Pause (GameObject.Find ("excel" + i));
			GameObject.Find ("t" + i).AddComponent <PressEffect>();
			GameObject.Find ("bowl" + i).AddComponent <jellyeffect>();
		}
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Sends bread1 to x 6.14 over 2 s after a 0.1 s delay with the belt and rollers running,
	/// ending in resetgame.
	/// </summary>
	public void beltmove(){
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		for (int i = 1; i <= 6; i++) {
			iTween.Resume (GameObject.Find ("excel" + i));
			iTween.MoveTo (GameObject.Find ("bread1"), iTween.Hash ("x", 6.14f, "y", -1.831665f, "time", 2f, "delay",0.1f,"easetype", iTween.EaseType.linear, "oncomplete", "resetgame", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Puts the scene back for the next bread. bread1 returns to local x -7.05, each topping goes
	/// back to its local start, hints fade to alpha 0, and bowls lose jellyeffect and are rescaled.
	/// Counter values 1 to 3 start another round and 4 ends the scene, so four breads are made in
	/// all.
	/// </summary>
	void resetgame(){
		counter++;
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		for (int i = 1; i <= 6; i++) {
			iTween.Pause (GameObject.Find ("excel" + i));
		}
		GameObject.Find ("bread1").transform.localPosition = new Vector2 (-7.05f,-1.831665f);
		GameObject.Find ("t1").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);
		GameObject.Find ("t2").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);
		GameObject.Find ("t3").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);
		GameObject.Find ("t4").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);
		GameObject.Find ("t5").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);
		GameObject.Find ("t6").transform.localPosition = new Vector2 (-0.02449025f,0.04034758f);

		for (int i = 1; i <= 6; i++) {
			GameObject.Find ("hint"+i).GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
			Destroy (GameObject.Find ("bowl" + i).GetComponent<jellyeffect>());
			GameObject.Find ("bowl" + i).transform.localScale = new Vector2 (1f, 1f);
		}
			
		if (counter == 1) {
			gamestart ();
		}

		if (counter == 2) {
			gamestart ();
		}

		if (counter == 3) {
			gamestart ();
		}
			
		if (counter == 4) {
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.88f, "y", 1.304025f, "time", 0.8f, "delay", 0.4f,"islocal",true, "easetype",iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));
			GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		}
	}

	void nexteffect(){
		GameObject.Find ("next").AddComponent <LeftArrowEffect>();
	}

	/// <summary>
	/// Loads Scene12 by name.
	/// </summary>
	void next(){
		Application.LoadLevel ("Scene12");
	}

	void Update () {
		
	}
}
