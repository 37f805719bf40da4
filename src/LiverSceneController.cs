/*
 * Runs a four-round loop in which the trolley slides in, is pressed, is carried up into the
 * machine, drops away and resets. Each iTween oncomplete names the next method, so control runs
 * liver, itemDg, itemmove, boxout, resetscene and back to liver. The counter field is raised once
 * per itemmove. It sets the needle angle and tells resetscene whether to start another round or,
 * after the fourth, bring in the next button leading to Scene7.
 */
using UnityEngine;

public class LiverSceneController : MonoBehaviour {
	/// <summary>
	/// Hides the shared Arrow, stops its tweens and strips any Down or Left arrow effect so only
	/// one runs. It then moves the Arrow to (pX, pY, 0) and shows it again with a fresh
	/// DownArrowEffect.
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

	// Use this for initialization
	void Start () {
	 counter = 0;
	}
	
	/// <summary>
	/// Starts a round. It disables the liver button, sets the liver spinning in an endless linear
	/// loop, runs the belt and slides trollyb1 in over 2 seconds before itemDg.
	/// </summary>
	void liver () {
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("liver"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",250f,"easeType",iTween.EaseType.linear));
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(GameObject.Find ("trollyb1"), iTween.Hash("x",-3.04f,"y",-2.390447f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","itemDg","oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// The trolley has arrived, so the belt stops and its layer becomes pressable. The int form of
	/// Random.Range excludes 15, so one of random1 to random14 plays.
	/// </summary>
	void itemDg () {
		GameObject.Find ("trollyb1layer").AddComponent<PressEffect>();	
		GameObject.Find ("trollyb1layer").AddComponent<jellyeffect>();
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator>().Stop();	
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("trollyb1layer").GetComponent<BoxCollider>().size = new Vector2(2.01f,0.8133427f);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	int counter;	
	public void itemmove () {	
	GameObject.Find ("machinesound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find ("trollyb1layer"), iTween.Hash("x",2.53886f,"y",2.58f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","boxout","oncompletetarget",gameObject));
		iTween.ShakePosition(GameObject.Find ("machine"), iTween.Hash("x",0.05f,"y",0.05f ,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		// The needle turns 50 degrees further on each load, so the third call rotates it to -150.
		// Past 4, no needle tween is made.
		counter ++;
		if(counter == 1) {
			iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-50f,"time",1f,"delay",0.4f,"easeType",iTween.EaseType.easeOutElastic));
		}
		if(counter == 2) {
			iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-100f,"time",1f,"delay",0.4f,"easeType",iTween.EaseType.easeOutElastic));
		}
		if(counter == 3) {
			iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-150f,"time",1f,"delay",0.4f,"easeType",iTween.EaseType.easeOutElastic));
		}
		if(counter == 4) {
			iTween.RotateTo(GameObject.Find("needle"),iTween.Hash("z",-200f,"time",1f,"delay",0.4f,"easeType",iTween.EaseType.easeOutElastic));
		}
			
		
	}
	
	/// <summary>
	/// Hides the carried layer, drops the empty trolley below view and stops the machine hum.
	/// resetscene runs after 1 second.
	/// </summary>
	void boxout () {
		iTween.MoveTo(GameObject.Find ("trollyb1"), iTween.Hash("x",-3.04f,"y",-4.52f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","resetscene","oncompletetarget",gameObject));
		GameObject.Find ("trollyb1layer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find ("machinesound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Restores the trolley and its layer to their starting pose, sprite, draw order and opacity.
	/// Rounds 1 to 3 then loop back into liver.
	/// </summary>
	void resetscene () {
	GameObject.Find ("trollyb1").transform.localPosition = new Vector2(-6.23f,-2.390447f);
	GameObject.Find ("trollyb1layer").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("trollyb1layer").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("lequid layer"));
	GameObject.Find ("trollyb1layer").transform.localPosition = new Vector2(-0.06039286f,0.09856677f);
	GameObject.Find ("trollyb1layer").GetComponent<tk2dSprite>().SortingOrder = 8;
	GameObject.Find ("trollyb1layer").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		if(counter == 1) {
			liver ();
		}
		if(counter == 2) {
			liver ();
		}
		if(counter == 3) {
			liver ();
		}
		// On the fourth round the liver's looping spin is stopped and the next button bounces in.
		// A counter above 4 matches no branch, so nothing restarts.
		if(counter == 4) {
			iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x",3.47f,"y",1.304025f,"time",0.8f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));	
		iTween.Stop(GameObject.Find ("liver"));
			GameObject.Find ("finalpar2").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("finalpar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("task2").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
		}
	}
	
	void nexteffect () {
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next () {
		// Loads Scene7 by name.
		Application.LoadLevel("Scene7");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
