/*
 * Runs a four-round pouring sequence, chained by iTween oncomplete names and one tk2d animation
 * callback. moveitem raises counter, lowers the finalliquid1 level and plays the pourobj
 * animation, whose end calls secondobj to bring in pour2. moveitem2 then tips pour2, empties its
 * layer into the trolley, rights it and calls backitem. The counter sets the trolley's spot and
 * size for each round, and after the fourth the bowl and next button arrive, leading to Scene6.
 * moveitem must run before moveitem2 in each round, since only moveitem changes counter.
 */
using UnityEngine;
using System.Collections;

public class PourSceneController : MonoBehaviour {
	
	/// <summary>
	/// Hides the Arrow, stops its tweens and removes any Down or Left arrow effect so only one
	/// runs. It then moves the Arrow to (pX, pY, 0) and shows it with a new DownArrowEffect.
	/// </summary>
	public void downArrow (float pX, float pY) {
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.Stop (GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector3(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	void Start () {
		// item2dg later snaps pourobj back to these same coordinates for the next round.
		iTween.MoveTo(GameObject.Find("pourobj"), iTween.Hash("x", 2.66864f, "y",0.09737921f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","itemDg","oncompletetarget",gameObject));	
	 counter = 0;
	}
	
	/// <summary>
	/// Makes pourobj pressable and plays one of random1 to random14, since the int Random.Range
	/// excludes 15. resetgame calls this again to rearm rounds 2 to 4.
	/// </summary>
	void itemDg () {
		GameObject.Find ("pourobj").AddComponent<PressEffect>();	
		GameObject.Find ("pourobj").AddComponent<jellyeffect>();	
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();	
	}
	
	int counter;
	public void moveitem () {	
		// The first call sets counter to 1. The liquid's y scale goes 1.3, 1.2, 1.0 and then 0.6
		// over the four rounds, with x held at 0.9. From the fifth call on, no scale tween is
		// made.
		counter ++;
		if(counter == 1) {
			iTween.ScaleTo(GameObject.Find ("finalliquid1"),iTween.Hash("x", 0.9f, "y",1.3f, "time", 0.5f,"delay", 0.6f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
		if(counter == 2) {
			iTween.ScaleTo(GameObject.Find ("finalliquid1"),iTween.Hash("x", 0.9f, "y",1.2f, "time", 0.5f,"delay", 0.6f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
		if(counter == 3) {
			iTween.ScaleTo(GameObject.Find ("finalliquid1"),iTween.Hash("x", 0.9f, "y",1f, "time", 0.5f,"delay", 0.65f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
		if(counter == 4) {
			iTween.ScaleTo(GameObject.Find ("finalliquid1"),iTween.Hash("x", 0.9f, "y",0.6f, "time", 0.5f,"delay", 0.65f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
		
		GameObject.Find ("pourobj").GetComponent<tk2dSpriteAnimator>().Play();
		// Plain assignment replaces any earlier handler, so repeated rounds do not stack secondobj
		// calls.
		GameObject.Find ("pourobj").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = secondobj;
	}
	
	/// <summary>
	/// Runs when the pourobj animation ends. It hides pourobj, restores pour2 from the zero scale
	/// that resetgame leaves it at, and bounces pour2 in before item2dg.
	/// </summary>
	void secondobj (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip) {
		GameObject.Find ("pourobj").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	GameObject.Find ("pour2").transform.localScale = new Vector2(1f,1f);
		iTween.MoveTo(GameObject.Find ("pour2"), iTween.Hash("x",6.47437f,"y",-0.5646044f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","item2dg","oncompletetarget",gameObject));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// While it is hidden, pourobj is returned to sprite "1", its Start position and a 31.86-degree
	/// tilt, ready for resetgame to show it again.
	/// </summary>
	void item2dg () {
		GameObject.Find ("pour2").AddComponent<PressEffect>();	
		GameObject.Find ("pour2").AddComponent<jellyeffect>();	
		GameObject.Find("pourobj").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pourobj").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
		GameObject.Find ("pourobj").transform.localPosition = new Vector2(2.66864f,0.09737921f);
		GameObject.Find ("pourobj").transform.localRotation = Quaternion.Euler(0,0,31.86f);
	}
	
	
	public void moveitem2 () {
		// startitem runs once the elastic tip to -55 degrees settles.
		iTween.RotateTo(GameObject.Find ("pour2"),iTween.Hash("z",-55f,"time",1f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","startitem","oncompletetarget",gameObject));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void startitem () {
		GameObject.Find ("foodpar").GetComponent<ParticleSystem>().Play();
		// After a 0.3-second delay, the pour2 layer shrinks to nothing over 2 seconds while
		// trolly1layer springs up to full size. parstop follows the shrink.
		iTween.ScaleTo (GameObject.Find ("pour2layer"), iTween.Hash ("x", 0f, "y",0f, "time", 2f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "parstop", "oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("trolly1layer"), iTween.Hash ("x", 1f, "y",1f, "time", 2, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.spring));
	}
	
	void parstop () {
	GameObject.Find ("foodpar").GetComponent<ParticleSystem>().Stop();
	iTween.RotateTo(GameObject.Find ("pour2"),iTween.Hash("z",0f,"time",1f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","backitem","oncompletetarget",gameObject));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Two tweens finish here, so backshow runs alongside the pour2 move's callback. That callback
	/// is resetgame in rounds 1 to 3 and endscene in round 4, which also brings in the bowl. The
	/// trolley's scale goes 0.7, 0.75, 0.8 and then 0.9. A counter of 0 or above 4 moves nothing
	/// and ends the chain.
	/// </summary>
	void backitem () {
		if(counter == 1) {
			iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.935109f,"y",-0.9418346f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","backshow","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("trolly"), iTween.Hash("x",0.7f,"y",0.7f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("pour2"), iTween.Hash("x",1.455907f,"y",-0.4460445f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","resetgame","oncompletetarget",gameObject));
		}
		if(counter == 2) {
			iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.721384f,"y",-1.277313f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","backshow","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("trolly"), iTween.Hash("x",0.75f,"y",0.75f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("pour2"), iTween.Hash("x",1.455907f,"y",-0.4460445f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","resetgame","oncompletetarget",gameObject));
		}
		if(counter == 3) {
			iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.537136f,"y",-1.657362f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","backshow","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("trolly"), iTween.Hash("x",0.8f,"y",0.8f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("pour2"), iTween.Hash("x",1.455907f,"y",-0.4460445f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","resetgame","oncompletetarget",gameObject));
		}
		if(counter == 4) {
			iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.34534f,"y",-2.006226f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","backshow","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("trolly"), iTween.Hash("x",0.9f,"y",0.9f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("pour2"), iTween.Hash("x",-2.473899f,"y",0.5955423f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find ("bowl"), iTween.Hash("x",-7.717309f,"y",-1.761005f,"time",1f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
	}
	
	void endscene () {
		iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x",3.47f,"y",1.304025f,"time",0.8f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));	
		GameObject.Find ("finalpar2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("task2").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
	}
	
	void nexteffect () {
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next () {
		// Loads Scene6 by name.
		Application.LoadLevel("Scene6");
	}
	
	
	
	/// <summary>
	/// Draw orders 21 to 23 stack pourobj, pour2 and the pour2 layer in that order. pour2 waits at
	/// zero scale at its start spot until secondobj grows it. After 0.1 seconds, pourobj is rearmed
	/// through itemDg.
	/// </summary>
	IEnumerator resetgame () {
		GameObject.Find ("pourobj").GetComponent<tk2dSprite>().SortingOrder = 21;
	GameObject.Find ("pour2").GetComponent<tk2dSprite>().SortingOrder = 22;
	GameObject.Find ("pour2layer").GetComponent<tk2dSprite>().SortingOrder = 23;
	GameObject.Find ("pourobj").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find ("pour2layer").transform.localScale = new Vector2(1f,1f);
		GameObject.Find ("pour2").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("pour2").transform.localPosition = new Vector2(5.779697f,-1.297002f);
		yield return new WaitForSeconds(0.1f);
		if(counter == 1) {
			itemDg();
		}
		if(counter == 2) {
			itemDg();
		}
		if(counter == 3) {
			itemDg();
		}
		if(counter == 4) {
			
		}
	}
	
	/// <summary>
	/// Each round sizes its own trollyb object (1 to 4) to the scale the trolley just reached.
	/// Rounds 1 to 3 also queue a delayed move of the trolley to (8.455414, -2.514373).
	/// </summary>
	IEnumerator backshow () {
		if(counter == 1) {
			yield return new WaitForSeconds(0.1f);
				GameObject.Find ("trollyb1").transform.localScale = new Vector2(0.7f,0.7f);
				iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.455414f,"y",-2.514373f,"time",1f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));			
		}
		if(counter == 2) {
			yield return new WaitForSeconds(0.1f);
				GameObject.Find ("trollyb2").transform.localScale = new Vector2(0.75f,0.75f);
				iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.455414f,"y",-2.514373f,"time",1f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));			
		}
		if(counter == 3) {
			yield return new WaitForSeconds(0.1f);
				GameObject.Find ("trollyb3").transform.localScale = new Vector2(0.8f,0.8f);
				iTween.MoveTo(GameObject.Find ("trolly"), iTween.Hash("x",8.455414f,"y",-2.514373f,"time",1f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));			
		}
		if(counter == 4) {
			yield return new WaitForSeconds(0.1f);
				GameObject.Find ("trollyb4").transform.localScale = new Vector2(0.9f,0.9f);
		}
		
					// The trolley returns to full scale with its layer flattened for the next
					// fill, and it is snapped to x 11.69. The move queued above has a 0.1-second
					// delay, so it starts after this snap.
					GameObject.Find ("trolly").transform.localScale = new Vector2(1f,1f);
								GameObject.Find ("trolly1layer").transform.localScale = new Vector2(1f,0f);
		GameObject.Find ("trolly").transform.localPosition = new Vector2(11.69f,-2.514373f);
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
