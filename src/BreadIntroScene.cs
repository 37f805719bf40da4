/*
 * Runs a timed sequence in which four loaves ride the machine one after another, then shows the
 * button to Scene8. Tapping liver starts four Invoke timers two seconds apart, one per loaf. Each
 * drop's oncomplete sends that loaf off to the right and starts the next item method. After the
 * fourth loaf, the spin stops and the next button bounces in, and nexteffect then halts the belt
 * and rollers.
 */
using UnityEngine;

public class BreadIntroScene : MonoBehaviour {

	/// <summary>
	/// Resets the shared Arrow to a fresh downward hint at (pX, pY) with z 0. It hides the Arrow
	/// and stops its tweens, then destroys any DownArrowEffect or LeftArrowEffect so that only the
	/// new effect moves it. No method in this class calls it.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position =new Vector3 (pX,pY);
		GameObject.Find ("Arrow").AddComponent(typeof(DownArrowEffect));
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}





	void Start () {
	
	}
	/// <summary>
	/// Disables the liver button first, so a second tap cannot schedule the four timers again.
	/// Example: the timers fire at 1, 3, 5 and 7 s, and each drop waits 0.5 s and runs 1 s. Loaf 1
	/// lands at 2.5 s and is gone by 4.7 s, while loaf 2 lands at 4.5 s.
	/// </summary>
	void liver(){
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color=new Color(1,1,1,0);
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 250f, "easeType", iTween.EaseType.linear));
		Invoke ("onecall", 1.0f);
		Invoke ("secondcall", 3.0f);
		Invoke ("thirdcall", 5.0f);
		Invoke ("fourthcall", 7.0f);
	}
	/// <summary>
	/// Runs when the first loaf lands, and it is the only step that starts the belt animation and
	/// the six roller spins. Random.Range with ints excludes 15, so the sound comes from one of
	/// random1 to random14.
	/// </summary>
	void seconditem(){
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo(GameObject.Find("finalbread"),iTween.Hash("x",6.62f,"y",-2.34f,"time",2.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		for(int i=1;i<=6;i++){
			iTween.RotateTo(GameObject.Find("excel"+i),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",250f,"easeType",iTween.EaseType.linear));
		}
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Same exit as seconditem for the second loaf, without restarting the belt or rollers.
	/// </summary>
	void thirditem(){
		iTween.MoveTo(GameObject.Find("finalbread1"),iTween.Hash("x",6.62f,"y",-2.34f,"time",2.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
	}
	void fourthitem(){
		iTween.MoveTo(GameObject.Find("finalbread2"),iTween.Hash("x",6.62f,"y",-2.34f,"time",2.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Ends the sequence: it stops the liver spin and bounces the next button in. nexteffect runs
	/// 1.3 s later, after the 0.5 s delay and the 0.8 s move.
	/// </summary>
	void fifthitem(){
		iTween.MoveTo(GameObject.Find("finalbread3"),iTween.Hash("x",6.62f,"y",-2.34f,"time",2.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.Stop(GameObject.Find("liver"));
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.47f,"y",1.304025f,"time",0.8f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task2").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
		TsAdsManager.ShowUnityAd ();
	}
	/// <summary>
	/// Drops the first loaf to x -2.32 with a bounce and scales it to 1 while the machine shakes,
	/// then hands off to seconditem. secondcall to fourthcall do the same for finalbread1 to
	/// finalbread3, each chaining to the next item method.
	/// </summary>
	void onecall(){
		iTween.MoveTo(GameObject.Find("finalbread"),iTween.Hash("x",-2.320335f,"y",-2.34f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","seconditem","oncompletetarget",this.gameObject));
		iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.05f,"y",0.05f,"time",1.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("finalbread"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	void secondcall(){
		iTween.MoveTo(GameObject.Find("finalbread1"),iTween.Hash("x",-2.320335f,"y",-2.34f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","thirditem","oncompletetarget",this.gameObject));
		iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.05f,"y",0.05f,"time",1.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("finalbread1"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	void thirdcall(){
		iTween.MoveTo(GameObject.Find("finalbread2"),iTween.Hash("x",-2.320335f,"y",-2.34f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","fourthitem","oncompletetarget",this.gameObject));
		iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.05f,"y",0.05f,"time",1.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("finalbread2"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	void fourthcall(){
		iTween.MoveTo(GameObject.Find("finalbread3"),iTween.Hash("x",-2.320335f,"y",-2.34f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","fifthitem","oncompletetarget",this.gameObject));
		iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.05f,"y",0.05f,"time",1.0f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("finalbread3"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Marks the settled next button with a LeftArrowEffect and stops the rollers and belt that
	/// seconditem started.
	/// </summary>
	void nexteffect(){
		GameObject.Find("next").AddComponent(typeof(LeftArrowEffect));
		for(int i=1;i<=6;i++){
			iTween.Stop(GameObject.Find("excel"+i));
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
	}
	void next(){
		Application.LoadLevel ("Scene8");
	}

	void Update () {
	
	}
}
