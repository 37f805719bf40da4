/*
 * Drives a short scripted sequence through iTween completion callbacks and one coroutine. Start
 * slides the machine into place with its button disabled, and the end of that move calls
 * machinebtn, which enables the button and shows Arrow1. The machine coroutine fades the two
 * liquid sprites in while shrinking the ingredient objects, then stops the animations and slides
 * the machine away. The end of that move calls endscene, which brings in the next button; next
 * loads Scene5, and downArrow repositions the shared Arrow object.
 */
using UnityEngine;
using System.Collections;

public class CakeMixingStageFour : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// The oncomplete and oncompletetarget pair makes iTween send the named message to this
		// object when the 1 s spring move ends, so machinebtn runs only after the machine has
		// arrived.
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 6.218927f, "y", 0.4927905f,  "time", 1f, "islocal", true,"easetype",iTween.EaseType.spring,"oncomplete","machinebtn",
		                                                       "oncompletetarget", gameObject));
		// The button and its hint arrow stay off until that callback, so there is nothing to tap
		// while the machine is still moving in.
		GameObject.Find ("machinebtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);	
				}
	void machinebtn()
	{
		GameObject.Find ("machinebtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Random.Range with int arguments excludes the upper bound, so this picks one of random1
		// to random14.
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();
			}
	
	IEnumerator machine()
	{

		// Turning the button and arrow off again mirrors Start, leaving nothing to tap while the
		// mixing sequence runs.
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("machinebtn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("machine").GetComponent<tk2dSpriteAnimator> ().Play ();

		GameObject.Find("finalliquid1").GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds (0.1f);

		// Each pass adds 0.03 alpha to both liquids and waits 0.1 s. From an alpha of 0 this takes
		// 34 passes, because 33 × 0.03 = 0.99 is still below 1, so the fade lasts about 3.4 s.
		// Only finalliquid1 is tested, so finalliquid2 ends wherever its own steps leave it.
		while(GameObject.Find("finalliquid1").GetComponent<tk2dSprite>().color.a<1)
					{
			GameObject.Find("finalliquid1").GetComponent<tk2dSprite>().color= new Color(1,1,1,GameObject.Find("finalliquid1").GetComponent<tk2dSprite>().color.a + 0.03f);
				GameObject.Find("finalliquid2").GetComponent<tk2dSprite>().color= new Color(1,1,1,GameObject.Find("finalliquid2").GetComponent<tk2dSprite>().color.a + 0.03f);
			
		


			// These 2 s linear scale-to-zero tweens are issued again on every pass of the loop,
			// not just once.
			iTween.ScaleTo (GameObject.Find ("handiflour"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("handisalt"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("handisugar"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("egglayer1"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("egglayer2"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("butter1"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("butter2"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("butter3"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));






		yield return new WaitForSeconds (0.1f);
				}
		// After the fade there is a 1 s pause. Then the animations stop and the machine slides up
		// to local y 5.68, and the end of that move calls endscene.
		yield return new WaitForSeconds (1f);
		
		GameObject.Find("machine").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("finalliquid1").GetComponent<tk2dSpriteAnimator>().Stop();
		
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 6.218927f, "y", 5.68f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "endscene",
		                                                       "oncompletetarget", gameObject));
		GameObject.Find("handiwater2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource> ().Play ();
		GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();

	}

	void endscene()
	{
		
		
		// Brings the next button in with a 0.1 s delay and a bounce; when it lands, nexteffect
		// adds its arrow effect.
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
		// Application.LoadLevel replaces the current scene with Scene5.
		Application.LoadLevel ("Scene5");
	}

	public void downArrow( float pX, float pY )
	{
		// Hides the arrow and stops its tweens before moving it. It also removes any existing
		// DownArrowEffect or LeftArrowEffect so that only the effect added below drives it.
		// Destroy is deferred to the end of the frame, so a removed effect still exists during
		// this frame.
		GameObject.Find( "Arrow" ).GetComponent<tk2dSprite>().color = new Color( 1,1,1,0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if( GameObject.Find( "Arrow" ).GetComponent<DownArrowEffect>() != null )
			GameObject.Destroy( GameObject.Find( "Arrow" ).GetComponent<DownArrowEffect>() );
		
		if( GameObject.Find( "Arrow" ).GetComponent<LeftArrowEffect>() != null )
			GameObject.Destroy( GameObject.Find( "Arrow" ).GetComponent<LeftArrowEffect>() );
		
		// The two-argument Vector3 constructor sets z to 0, so the arrow is placed at world
		// position (pX, pY, 0).
		GameObject.Find( "Arrow" ).transform.position = new Vector3(pX, pY );
		
		GameObject.Find( "Arrow" ).AddComponent<DownArrowEffect>();
		GameObject.Find( "Arrow" ).GetComponent<tk2dSprite>().color = new Color( 1,1,1,1);
	}


	
	// Update is called once per frame
	void Update () {
	
	}
}
