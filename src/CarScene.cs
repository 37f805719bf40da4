/*
 * Runs a short delivery sequence. Start spins the two excel objects and slides mainpizza along the
 * belt, and when that tween completes, stoppack halts the belt and makes pizza4 pressable. Once
 * carmove is called, it drives the car with spinning wheels, and on arrival stopcar reveals the
 * next button; when that tween completes, nexteffect runs. iTween finds each callback by the
 * method name in its oncomplete string, so renaming any of them quietly breaks the chain.
 */
using UnityEngine;

public class CarScene : MonoBehaviour {
	/// <summary>
	/// Moves the shared Arrow sprite to (pX, pY) and restarts its bounce. The arrow is hidden, its
	/// tweens stop, and any Down or Left arrow effect is removed so two effects never drive it at
	/// once. Then a fresh DownArrowEffect is added and the arrow is shown again. The z coordinate
	/// becomes 0.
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
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i=1;i<=2;i++){
			iTween.RotateTo(GameObject.Find("excel"+i), iTween.Hash("z" ,-1080f,
				"loopType",iTween.LoopType.loop,"speed",250f,
				"easeType",iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("mainpizza"), iTween.Hash("x", -0.08f,"y",0f,
			"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stoppack","oncompletetarget",gameObject));
	}
	void stoppack(){
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=2;i++){
			iTween.Stop(GameObject.Find("excel"+i));
		}
		GameObject.Find("pizza4").AddComponent<PressEffect>();
		GameObject.Find("pizza4").AddComponent<jellyeffect>();
		// Random.Range with int arguments excludes the upper bound, so one of random1 through
		// random14 plays.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();

	}
	public void carmove(){
		iTween.MoveTo(GameObject.Find("car"),iTween.Hash("x",9.26f,"y",-1.13f,
			"time",4f,"delay",0.5f,"easetype",iTween.EaseType.linear ,"oncomplete" ,"stopcar",
			"oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"delay",0.5f,
			"loopType",iTween.LoopType.loop,"speed",300f,
			"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"delay",0.5f,
			"loopType",iTween.LoopType.loop,"speed",300f,
			"easeType",iTween.EaseType.linear));
		GameObject.Find("drivesound").GetComponent<AudioSource>().Play();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void stopcar(){
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.88f,"y",1.304025f,
            "time",0.8f,"delay",0.4f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find("finalpar2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("drivesound").GetComponent<AudioSource>().Stop();
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next(){
		Application.LoadLevel("Scene15");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
