/*
 * Runs an ingredient-adding sequence as a chain of iTween completion callbacks. Start slides a
 * text panel in and out, then textout brings the object named by the static itemname to a fixed
 * spot, and itemD makes it pressable. Each moveitem call advances counter and tilts the item,
 * startitem plays that step's pour, and parstop tilts the item back. itemout then slides it away,
 * and againitem picks item2 to item5, or after the fifth step brings in item6 and makes the two
 * eggs pressable. The egg handlers crack each egg; once egg equals 2 the scene ends, and next
 * loads Scene4.
 */
using System;
using UnityEngine;
using System.Collections;

public class CakeMixingStageThree:MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance and readable from other classes; Start resets it
	/// to item1 each time the scene starts.
	/// </summary>
	public static string itemname;
	/// <summary>
	/// Count of eggs that egg1end and egg2end compare against 2; this class only ever sets it to 0.
	/// </summary>
	public static int  egg;
	/// <summary>
	/// Step number set by moveitem. startitem, parstop and againitem each read its current value,
	/// so the step they act on is whichever one moveitem last set.
	/// </summary>
	int counter;
	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", 0.2065183f, "y", 1.52f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "btneffect",
		                                                       "oncompletetarget", gameObject));

		itemname = "item1";
		counter = 0;

		// Both egg hint buttons start disabled and transparent, and egg1 and egg2 each disable
		// theirs again when used.
		for (int a=1; a<=2; a++) {
			GameObject.Find ("egghint" + a).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("egghint" + a).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						} 

		egg = 0;

		TsAdsManager.InitializeAdmobInterstitial ();
	}
	void btneffect()
	{

		// The 1.5 s delay leaves the text readable before it slides off to x 9.46; the end of that
		// move calls textout, which starts the first item.
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", 9.460f, "y", 1.520f, "time", 1f,"delay", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "textout",
		                                                       "oncompletetarget", gameObject));

	

	}



	void textout()
	{
		// No islocal flag is given, so the item moves to the world position (-3.32, -1.87).
		// againitem also calls textout with each later item name.
		iTween.MoveTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("x", -3.321506f, "y", -1.873261f , "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "itemD",
		                                                       "oncompletetarget", gameObject));
		// Random.Range(1, 15) excludes 15, so one of random1 to random14 plays.
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();
	}
	void itemD()
	{
		GameObject.Find (CakeMixingStageThree.itemname).AddComponent<PressEffect> ();
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}

	/// <summary>
	/// Each call plays a random sound and adds 1 to counter before choosing the tilt. The five
	/// steps use z angles of -79.13, -100.04, -79.13, -84.68 and -96.02 degrees; a sixth or later
	/// call starts no tween.
	/// </summary>
	public void moveitem()
	{
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();

		counter=counter+1;
	

		if (counter == 1) {
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", -79.13f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "startitem", "oncompletetarget", gameObject));
		}

		if (counter == 2) {
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", -100.04f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "startitem", "oncompletetarget", gameObject));
		}
		
		if (counter == 3) {
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", -79.13f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "startitem", "oncompletetarget", gameObject));
		}
		if (counter == 4) {
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", -84.68f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "startitem", "oncompletetarget", gameObject));
		}
		if (counter == 5) {
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", -96.02f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "startitem", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Named as the completion callback of moveitem's rotation. For each step it starts that pour's
	/// particles and tweens, and the tween that carries the parstop callback decides when the step
	/// ends.
	/// </summary>
	IEnumerator startitem()
	{
		if (counter == 1) {
			GameObject.Find ("sugarpar").GetComponent<ParticleSystem> ().Play ();
			// In steps 1 to 3 the matching b object shrinks to zero over 3 s after a 0.3 s delay
			// while the bowl contents grow, so parstop fires about 3.3 s after the tilt ends.
			iTween.ScaleTo (GameObject.Find ("b1"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "parstop",
			                                                    "oncompletetarget", gameObject));
			iTween.ScaleTo (GameObject.Find ("handiflour"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
		}
		if (counter == 2) {
			GameObject.Find ("waterpar").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("b2"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "parstop",
			                                                    "oncompletetarget", gameObject));
			iTween.ScaleTo (GameObject.Find ("handiwater1"), iTween.Hash ("x", 1f, "y", 1.43f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("handiwater2"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("pouringsound").GetComponent<AudioSource> ().Play ();


				}
		if (counter == 3) {
			GameObject.Find ("sugarpar").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("b3"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "parstop",
			                                                    "oncompletetarget", gameObject));
			iTween.ScaleTo (GameObject.Find ("handisalt"), iTween.Hash ("x", 2f, "y", 2f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
				
		}

		if (counter == 4) {
			GameObject.Find ("sugarpar2").GetComponent<ParticleSystem> ().Play ();
			// In step 4 the growing handisugar carries the parstop callback. item4, the current
			// item at this step, shakes on a 0.2 s looping move that never ends by itself.
			iTween.ScaleTo (GameObject.Find ("handisugar"), iTween.Hash ("x", 1.6f, "y", 2f, "time", 3f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear, "oncomplete", "parstop",
		                                                    "oncompletetarget", gameObject));
			iTween.MoveTo (GameObject.Find ("item4"), iTween.Hash ("x", -1.380262f, "y", 0.3178551f,"time", 0.2f, "islocal", true,"looptype", iTween.LoopType.loop));
			GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();


				}

		if (counter == 5) {
			// The three butter pieces start 0.2 s apart and each moves for 1 s. butter1 starts
			// last, so its completion calls parstop after all three have landed.
			iTween.MoveTo (GameObject.Find ("butter3"), iTween.Hash ("x", 0.911693f, "y", 2.695774f,"time", 1f,"delay", 0.1f, "islocal", true,"easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("butter2"), iTween.Hash ("x", 1.239188f, "y", 2.360200f,"time", 1f,"delay", 0.3f, "islocal", true,"easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo (GameObject.Find ("butter1"), iTween.Hash ("x", 1.159012f, "y", 1.852025f,"time", 1f,"delay", 0.5f, "islocal", true,"easetype", iTween.EaseType.easeOutBounce,"oncomplete","parstop",
				                                         "oncompletetarget", gameObject));

			// At 0.6 s all three pieces are still falling (they land at 1.1, 1.3 and 1.5 s). The
			// sorting order is raised partway through the fall, so the butter draws in front of
			// the bowl.
			yield return new WaitForSeconds (0.6f);
			for (int a=1; a<=3; a++) {
				GameObject.Find ("butter"+a).GetComponent<tk2dSprite>().SortingOrder=20;
			}

			GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();
				}
	}

	void parstop()
	{
		// fixpar plays on every call, before the per-step branch.
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();

		// Steps 1 to 3 stop that step's particles, and step 2 also stops its pouring sound. Each
		// then tilts the item back to 0, and the end of that rotation calls itemout.
		if (counter == 1) {
			GameObject.Find ("sugarpar").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "itemout", "oncompletetarget", gameObject));

				}
		if (counter == 2) {
			GameObject.Find ("waterpar").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "itemout", "oncompletetarget", gameObject));	
			GameObject.Find("pouringsound").GetComponent<AudioSource>().Stop();
				}

		if (counter == 3) {
			GameObject.Find ("sugarpar").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "itemout", "oncompletetarget", gameObject));
				}

		if (counter == 4) {
			GameObject.Find ("sugarpar2").GetComponent<ParticleSystem> ().Stop ();
			// The looping shake on item4 never ends, so all of its tweens are stopped first;
			// otherwise the loop would keep moving the item while it rotates back and slides out.
			iTween.Stop (GameObject.Find (CakeMixingStageThree.itemname));
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "itemout", "oncompletetarget", gameObject));	
			GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
				}
		if (counter == 5) {
			
			iTween.RotateTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete", "itemout", "oncompletetarget", gameObject));
			for (int a=1; a<=3; a++) {
				// Reparents the butter pieces under Scene3, so later movement of their previous
				// parent no longer carries them.
				GameObject.Find("butter"+a).transform.parent=GameObject.Find("Scene3").transform;
			}
		}

		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();

	}

	void itemout()
	{
		// Slides the current item off to world x -9.73 before againitem switches names, so each
		// item leaves before the next one arrives.
		iTween.MoveTo (GameObject.Find (CakeMixingStageThree.itemname), iTween.Hash ("x", -9.73f, "y", 0.63f,"time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","againitem",
		                                                       "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Counter values 1 to 4 choose item2 to item5, so the item number is counter + 1, and textout
	/// restarts the cycle. After step 5, item6 arrives and eggesD takes over instead.
	/// </summary>
	void againitem()
	{
		if (counter == 1) {
			CakeMixingStageThree.itemname = "item2";
			textout ();
		}
		if (counter == 2) {
			CakeMixingStageThree.itemname = "item3";
			textout ();
		}
		if (counter == 3) {
			CakeMixingStageThree.itemname = "item4";
			textout ();
		}
		if (counter == 4) {
			CakeMixingStageThree.itemname = "item5";
			textout ();
		}
		if (counter == 5) {
			iTween.MoveTo (GameObject.Find ("item6"), iTween.Hash ("x", -3.321506f, "y", -1.873261f , "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "eggesD",
		                                                       "oncompletetarget", gameObject));
		


		}
			
				}

	void eggesD()
	{
		
		// Adds the press and jelly effects to both eggs; the egg hint buttons stay disabled here.
		for (int a=1; a<=2; a++) {
		GameObject.Find ("egg" + a).AddComponent<PressEffect> ();
		GameObject.Find ("egg" + a).AddComponent<jellyeffect> ();
		}
				}


	/// <summary>
	/// Disabling the hint button first stops a second tap from replaying this handler. The crack
	/// animation then plays, and egglayer1 grows to 0.5 after a 0.2 s delay, calling egg1end when
	/// done.
	/// </summary>
	void egg1()
	{
		GameObject.Find("egghint1").GetComponent<tk2dButton>().enabled=false;
		
		iTween.Stop (GameObject.Find ("egghint1"));
		GameObject.Find("egghint1").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.ScaleTo (GameObject.Find ("egglayer1"), iTween.Hash ("x", 0.5f, "y", 0.5f, "time", 1f,"delay",0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "egg1end",
		                                                       "oncompletetarget", gameObject));
		// AnimationCompleted is assigned, not added to, so stop1 becomes the only completion
		// handler and hides the hint once the crack clip ends.
		GameObject.Find ("egghint1").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = stop1;
		GameObject.Find("eggsound").GetComponent<AudioSource>().Play();
	
	}
	void stop1(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{	
		GameObject.Find("egghint1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
	}

	/// <summary>
	/// Same as egg1 for the second egg, using egghint2, egglayer2, stop2 and egg2end.
	/// </summary>
	void egg2()
	{
		GameObject.Find("egghint2").GetComponent<tk2dButton>().enabled=false;
		
		iTween.Stop (GameObject.Find ("egghint2"));
		GameObject.Find("egghint2").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.ScaleTo (GameObject.Find ("egglayer2"), iTween.Hash ("x", 0.5f, "y", 0.5f, "time", 1f,"delay",0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "egg2end",
		                                                       "oncompletetarget", gameObject));
		GameObject.Find ("egghint2").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = stop2;
		GameObject.Find("eggsound").GetComponent<AudioSource>().Play();
	}
	void stop2(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{	
		GameObject.Find("egghint2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	
	}
	void egg1end()
	{
		// Only when egg is 2 does item6 slide off to x -8.2 and endscene run; otherwise the call
		// does nothing.
		if (egg == 2) {
				
			iTween.MoveTo (GameObject.Find ("item6"), iTween.Hash ("x", -8.2f, "y", -1.873261f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "endscene",
		                                                       "oncompletetarget", gameObject));
		}
				}

	void egg2end()
	{
		if (egg == 2) {
			
			iTween.MoveTo (GameObject.Find ("item6"), iTween.Hash ("x", -8.2f, "y", -1.873261f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "endscene",
		                                                       "oncompletetarget", gameObject));
		}
				}
				
  

	void endscene()
	{
	
		
		// Slides the next button in after 0.1 s with a bounce, and nexteffect then gives it a
		// LeftArrowEffect; the particles and the two task sounds start at once.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.470f, "y", 1.304025f, "time", 0.8f,"delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "nexteffect","oncompletetarget", gameObject));
		GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();

				}


	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
		
	}

	void next()
	{
		// Application.LoadLevel replaces the current scene with Scene4.
		Application.LoadLevel ("Scene4");
	}

	public void downArrow( float pX, float pY )
	{
		// Hides the shared Arrow and stops its tweens, removes either arrow effect so only the new
		// DownArrowEffect animates it, then moves it to (pX, pY, 0) and shows it again. Destroy
		// takes effect at the end of the frame.
		GameObject.Find( "Arrow" ).GetComponent<tk2dSprite>().color = new Color( 1,1,1,0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if( GameObject.Find( "Arrow" ).GetComponent<DownArrowEffect>() != null )
					GameObject.Destroy( GameObject.Find( "Arrow" ).GetComponent<DownArrowEffect>() );
						
		if( GameObject.Find( "Arrow" ).GetComponent<LeftArrowEffect>() != null )
			GameObject.Destroy( GameObject.Find( "Arrow" ).GetComponent<LeftArrowEffect>() );
	
		GameObject.Find( "Arrow" ).transform.position = new Vector3(pX, pY );
		
		GameObject.Find( "Arrow" ).AddComponent<DownArrowEffect>();
		GameObject.Find( "Arrow" ).GetComponent<tk2dSprite>().color = new Color( 1,1,1,1);
	}
	
	// Update is called once per frame
	void Update ()
	{
	


	}
}
