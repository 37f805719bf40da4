/*
 * Carries the bread along the belt to a stop, lets the plates be used, then moves the bread off
 * and shows the button to Scene10. Start moves mainbread to x 10.3, and stopmachine then halts the
 * belt and rollers and marks plate1 to plate4 with press effects. beltmove, which this class never
 * calls, carries the bread on to x 19.95, and endscene finishes the scene.
 */
using UnityEngine;

public class PlateBeltScene : MonoBehaviour {

	/// <summary>
	/// Static and public, so other classes can read and set it; Start resets it to 0 each time the
	/// scene starts.
	/// </summary>
	public static int plate;

	/// <summary>
	/// Same reset of the shared Arrow hint as in the other scenes; it is not called here.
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
	/// <summary>
	/// Resume clears any pause left on the roller tweens before the 3 s move begins.
	/// </summary>
	void Start () {
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		for(int i=1;i<=6;i++){
			iTween.RotateTo(GameObject.Find("excel"+i),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",250f,"easeType",iTween.EaseType.linear));	
			iTween.Resume(GameObject.Find("excel"+i));
		}
		iTween.MoveTo(GameObject.Find("mainbread"),iTween.Hash("x",10.3f,"y",0.42f,"time",3.0f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","stopmachine","oncompletetarget",this.gameObject));
		plate=0;
	}
	void stopmachine(){
		for(int i=1;i<=6;i++){
			iTween.Pause(GameObject.Find("excel"+i));
		}
		for(int i=1;i<=4;i++){
			GameObject.Find("plate"+i).AddComponent(typeof(PressEffect));
			GameObject.Find("plate"+i).AddComponent(typeof(jellyeffect));
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void endscene(){
		for(int i=1;i<=6;i++){
			iTween.Pause(GameObject.Find("excel"+i));	
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.47f,"y",-1.13f,"time",0.8f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task2").GetComponent<AudioSource>().Play();
		GameObject.Find ("task4").GetComponent<AudioSource>().Play();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent(typeof(LeftArrowEffect));
	}
	void next(){
		Application.LoadLevel ("Scene10");
	}
	/// <summary>
	/// Play on the belt animation runs on each of the six loop passes. The move starts after 0.1 s
	/// and lasts 2.5 s, and then endscene pauses everything again.
	/// </summary>
	public void beltmove(){
		iTween.MoveTo(GameObject.Find("mainbread"),iTween.Hash("x",19.95f,"y",0.42f,"time",2.5f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
		for(int i=1;i<=6;i++){
			iTween.Resume(GameObject.Find("excel"+i));
			GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		}

	}
	void Update () {
	
	}
}
