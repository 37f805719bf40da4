/*
 * Drives a match-lighting step as a chain of iTween callbacks. itemmove brings in the match and
 * stick, and matchstickD makes the stick pressable. stickmove strikes the stick and grows the
 * fire, then stickeout flies the spinning match away and slides the stick back. stickagainD swaps
 * in stick2, and firestart plays the fire particles and reveals the next button. Each public
 * method starts a stage, and each private one is reached through its name in an oncomplete string,
 * so the stages must run in this order and the names must match.
 */
using UnityEngine;

public class MatchScene : MonoBehaviour {
	/// <summary>
	/// Static, so one value is shared by all instances and kept across scene loads; Start sets it
	/// back to 0.
	/// </summary>
	public static int match;
	/// <summary>
	/// Same arrow reset as the other scenes: hide it, stop its tweens, drop any Down or Left
	/// effect, place it at (pX, pY, 0), add a DownArrowEffect, and show it.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());}
		GameObject.Find("Arrow").transform.position=new Vector3(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		
	}
	// Use this for initialization
	void Start () {
		for(int i=1;i<=4;i++){
			GameObject.Find("pick"+i).AddComponent<PressEffect>();
			GameObject.Find("pick"+i).AddComponent<jellyeffect>();
		}
		match = 0;
	}
	public void itemmove(){
		iTween.MoveTo(GameObject.Find("match"), iTween.Hash("x", 2.926495f,"y",0.36f,
            "time",1f,
            "easetype",iTween.EaseType.easeOutBounce));
		// Starts 0.3 s after the match tween so the stick lands second; when it completes,
		// matchstickD runs.
		iTween.MoveTo(GameObject.Find("stick"), iTween.Hash("x", 4.18f,"y",1.45f,
            "time",1f,"delay",0.3f,
            "easetype",iTween.EaseType.spring,"oncomplete","matchstickD","oncompletetarget",gameObject));

	}
	void matchstickD(){
		GameObject.Find("stick").AddComponent<PressEffect>();
		GameObject.Find("stick").AddComponent<jellyeffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	public void stickmove(){
		iTween.MoveTo(GameObject.Find("stick"), iTween.Hash("x", 3.47f,"y",0.24f,
            "time",0.3f,
           "easetype",iTween.EaseType.linear,"oncomplete","stickeout","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("fire"), iTween.Hash("x", 1f,"y",1f,
           "time",0.3f,
           "easetype",iTween.EaseType.linear));
	}
	void stickeout(){
		iTween.MoveTo(GameObject.Find("stick"), iTween.Hash("x", 3.95f,"y",0.24f,
            "time",1f,
		                                                    "easetype",iTween.EaseType.linear,"oncomplete","stickagainD","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("match"), iTween.Hash("x", 2.926495f,"y",4.5f,
            "time",1f,"delay",0.2f,
            "easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("match"),iTween.Hash("x", 0f,"y",0f,
			"time",1f,
		                                                    "delay",0.2f,"easetype",iTween.EaseType.linear));
		// A -1080 degree target with loop type loop repeats three-turn spins while the match rises
		// and shrinks to zero.
		iTween.RotateTo(GameObject.Find("match"),iTween.Hash("z",-1080f,"delay",0.2f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
	}
	void stickagainD(){
		// The first stick is hidden by scaling it to zero rather than being destroyed, and stick2
		// takes its place at full size.
		GameObject.Find("stick").transform.localScale=new Vector2(0,0);
		GameObject.Find("stick2").transform.localScale=new Vector2(1,1);
		GameObject.Find("stick2").AddComponent<PressEffect>();
		GameObject.Find("stick2").AddComponent<jellyeffect>();
		// Random.Range(1,15) on ints returns 1 to 14, so one of random1 to random14 plays.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	public void firestart(){
		for(int i=1;i<=5;i++){
			GameObject.Find("FireMobile"+i).GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("stick2"), iTween.Hash("x", 0f,"y",0f,
				"time",0.2f,
				"easetype",iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.88f,"y",1.304025f,
            "time",0.8f,"delay",0.4f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find("finalpar2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("firesound").GetComponent<AudioSource>().Play();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next(){
		Application.LoadLevel("Scene13");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
