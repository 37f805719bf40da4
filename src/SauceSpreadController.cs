/*
 * Runs a sauce-spreading minigame in which a bread on a conveyor gets chilli and then mayo four
 * times each, with iTween oncomplete callbacks chaining every step. Start moves the bread in and
 * hands off to chillimove, which places the bottles and calls chillibtn. Each bottle press runs
 * chilli or mayo, whose spread tween calls itemmove or itemmove2; these roll the bread on and call
 * mayobtn or chillibtn in turn. chillicounter and mayocounter pick which overlay and stop position
 * each round uses, and the fourth mayo round calls endscene instead. beltmove and beltstop start
 * or halt the belt animation and the six rollers together.
 */
using UnityEngine;
using System.Collections;

public class SauceSpreadController : MonoBehaviour {
	/// <summary>
	/// Counts chilli presses. Values 1 to 4 select the overlay and the bread's next stop, and any
	/// higher value matches no branch, so no callback follows and the chain halts.
	/// </summary>
	int chillicounter;
	/// <summary>
	/// Counts mayo presses the same way. Between a chilli press and the following mayo press it is
	/// one behind chillicounter, and its value 4 leads to endscene.
	/// </summary>
	int mayocounter;

	void Start () {
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();

		// Spins each roller excel1 to excel6 through -1080 degrees on z in a loop at speed 250.
		// Resume pairs with the Pause calls in chillibtn and beltstop, which hold these same
		// loops.
		for (int i = 1; i <= 6; i++) {
			iTween.RotateTo(GameObject.Find("excel"+i), iTween.Hash("z",-1080f, "loopType", iTween.LoopType.loop, "speed", 250f, "easeType", iTween.EaseType.linear));
			iTween.Resume(GameObject.Find("excel"+i));
		}
			
		// Slides the bread to local x 6.45 over 2.5 s after a 0.1 s delay. chillimove runs only
		// when it arrives, so the bottles are not placed during the entry.
		iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 6.45f, "y", 0.71f, "time", 2.5f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "chillimove" ,"oncompletetarget", this.gameObject));

		// Both bottle buttons start disabled. chillibtn and mayobtn enable them one at a time,
		// which keeps presses in chilli-then-mayo order.
		GameObject.Find ("chilli").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("mayo").GetComponent<tk2dButton> ().enabled = false;

		// Clears the three sauce flags on the shared GameManager at scene start.
		GameManager.Instance.chilli = false;
		GameManager.Instance.mayo = false;
		GameManager.Instance.both = false;

		// Counters restart at zero, so the first press of each bottle uses round 1.
		chillicounter = 0;
		mayocounter = 0;
	}

	/// <summary>
	/// Repositions the shared hint arrow. It is hidden and its tweens stopped, and any existing
	/// DownArrowEffect or LeftArrowEffect is removed. After the move to (pX, pY) with z 0 it
	/// carries only the new DownArrowEffect, and then it is shown again.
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

	/// <summary>
	/// Brings both bottles to their local spots in 0.1 s. The oncomplete sits only on the mayo
	/// tween, so chillibtn runs once, after both tweens of equal length end.
	/// </summary>
	void chillimove(){
		iTween.MoveTo(GameObject.Find("chilli"), iTween.Hash("x", -0.18f, "y", 1.4f, "time", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("mayo"), iTween.Hash("x", 2.22f, "y", 1.4f, "time", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "chillibtn" ,"oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Starts a chilli round; it is called from chillimove at first and from itemmove2 after mayo
	/// rounds 1 to 3. It halts the belt and rollers while the player acts, shows Arrow1 and plays
	/// one of random1 to random14, since Random.Range with int bounds excludes 15.
	/// </summary>
	void chillibtn(){
		GameObject.Find ("chilli").GetComponent<tk2dButton> ().enabled = true;
		for (int i = 1; i <= 6; i++) {
			iTween.Pause(GameObject.Find("excel"+i));
		}

		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Restarts the belt animation and all six roller loops; the counterpart of beltstop.
	/// </summary>
	void beltmove(){
		for (int i = 1; i <= 6; i++) {
			iTween.Resume (GameObject.Find ("excel" + i));
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
	}

	void beltstop(){
		for (int i = 1; i <= 6; i++) {
			iTween.Pause (GameObject.Find ("excel" + i));
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
	}

	/// <summary>
	/// Handles one chilli press. The button is disabled at once, so no second press can raise the
	/// counter before this round's callback chain enables mayo. After the increment, value n moves
	/// and scales the nth chilli overlay to local (0, 0.8045592) in 0.3 s and then calls itemmove;
	/// for example, the second press uses breadchilli2. The Find names mix breadchill and
	/// breadchilli forms and must match the scene objects exactly.
	/// </summary>
	void chilli(){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("chilli").AddComponent<bottleeffect> ();
		GameObject.Find ("chilli").GetComponent<tk2dButton> ().enabled = false;

		chillicounter++;

		if (chillicounter == 1) {
			iTween.MoveTo (GameObject.Find ("breadchill1"), iTween.Hash ("x", 0f, "y", 0.8045592f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadchill1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (chillicounter == 2) {
			iTween.MoveTo (GameObject.Find ("breadchilli2"), iTween.Hash ("x", 0f, "y", 0.8045592f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadchilli2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (chillicounter == 3) {
			iTween.MoveTo (GameObject.Find ("breadchill3"), iTween.Hash ("x", 0f, "y", 0.8045592f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadchill3"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (chillicounter == 4) {
			iTween.MoveTo (GameObject.Find ("breadchilli4"), iTween.Hash ("x", 0f, "y", 0.8045592f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadchilli4"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}
		
	/// <summary>
	/// Mirror of chilli for mayo: Arrow2 is hidden, the button is disabled, and the nth breadmayo
	/// overlay moves to local (0, 0.81) and calls itemmove2 on arrival.
	/// </summary>
	void mayo(){
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("mayo").AddComponent<bottleeffect> ();
		GameObject.Find ("mayo").GetComponent<tk2dButton> ().enabled = false;

		mayocounter++;

		if (mayocounter == 1) {
			iTween.MoveTo (GameObject.Find ("breadmayo1"), iTween.Hash ("x", 0f, "y", 0.81f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove2", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadmayo1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (mayocounter == 2) {
			iTween.MoveTo (GameObject.Find ("breadmayo2"), iTween.Hash ("x", 0f, "y", 0.81f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove2", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadmayo2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (mayocounter == 3) {
			iTween.MoveTo (GameObject.Find ("breadmayo3"), iTween.Hash ("x", 0f, "y", 0.81f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove2", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadmayo3"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}

		if (mayocounter == 4) {
			iTween.MoveTo (GameObject.Find ("breadmayo4"), iTween.Hash ("x", 0f, "y", 0.81f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "itemmove2", "oncompletetarget", this.gameObject));
			iTween.ScaleTo (GameObject.Find ("breadmayo4"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}
		
	/// <summary>
	/// Runs after a chilli overlay lands. The belt restarts, and after 0.1 s the overlay shows the
	/// hotchilli (2) sprite. The bread then moves at speed 3 to this round's stop (8.84, 12.46,
	/// 16.12 or 20.14 for rounds 1 to 4) and calls mayobtn. Because a speed is given rather than a
	/// time, the trip takes distance over 3; from 6.45 to 8.84 that is about 0.8 s plus the 0.1 s
	/// delay.
	/// </summary>
	IEnumerator itemmove(){
		beltmove ();
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();

		if (chillicounter == 1) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadchill1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadchill1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hotchilli (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 8.84f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "mayobtn", "oncompletetarget", this.gameObject));
		}
		if (chillicounter == 2) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadchilli2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadchilli2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hotchilli (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 12.46f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "mayobtn", "oncompletetarget", this.gameObject));
		}
		if (chillicounter == 3) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadchill3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadchill3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hotchilli (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 16.12f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "mayobtn", "oncompletetarget", this.gameObject));
		}
		if (chillicounter == 4) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadchilli4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadchilli4").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hotchilli (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 20.14f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "mayobtn" ,"oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Opens the mayo step once the bread has stopped: the mayo button and Arrow2 come on, a random
	/// clip plays and the belt halts.
	/// </summary>
	void mayobtn(){
		GameObject.Find ("mayo").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		beltstop ();
	}

	/// <summary>
	/// Counterpart of itemmove for mayo. After 0.1 s the overlay takes the mayonaise (2) sprite,
	/// and the bread moves to 10.06, 13.72 or 17.74 and calls chillibtn for the next chilli round.
	/// Round 4 goes to 24.31 instead and calls endscene, which ends the alternation after four of
	/// each sauce.
	/// </summary>
	IEnumerator itemmove2(){
		beltmove ();
		GameObject.Find ("random" + Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();

		if (mayocounter == 1) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadmayo1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadmayo1").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("mayonaise (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 10.06f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear,"oncomplete","chillibtn","oncompletetarget",this.gameObject));
		}
		if (mayocounter == 2) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadmayo2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadmayo2").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("mayonaise (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 13.72f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "chillibtn" ,"oncompletetarget", this.gameObject));
		}
		if (mayocounter == 3) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadmayo3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadmayo3").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("mayonaise (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 17.74f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "chillibtn", "oncompletetarget", this.gameObject));
		}
		if (mayocounter == 4) {
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("breadmayo4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("breadmayo4").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("mayonaise (2)"));
			iTween.MoveTo(GameObject.Find("mainbread"), iTween.Hash("x", 24.31f, "y", 0.71f, "speed", 3f, "delay", 0.1f,"islocal",true, "easetype",iTween.EaseType.linear, "oncomplete", "endscene","oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Finishes the scene. The belt stops, and the next button bounces into place after a 1 s delay
	/// and gets its arrow effect through nexteffect. Both bottles slide up to local y 6 over 1 s,
	/// and two particle systems and two audio sources play.
	/// </summary>
	void endscene(){
		beltstop ();

		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.88f, "y", 1.304025f, "time", 0.8f, "delay", 1f,"islocal",true, "easetype",iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));

		iTween.MoveTo(GameObject.Find("chilli"), iTween.Hash("x", -0.18f, "y", 6f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("mayo"), iTween.Hash("x", 2.22f, "y", 6f, "time", 1f,"islocal",true, "easetype",iTween.EaseType.linear));

		GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
	}

	void nexteffect(){
		GameObject.Find ("next").AddComponent <LeftArrowEffect>();
	}

	/// <summary>
	/// Loads Scene11 by name; that scene must be in the build settings for the load to succeed.
	/// </summary>
	void next(){
		Application.LoadLevel ("Scene11");
	}

	void Update () {
	}
}
