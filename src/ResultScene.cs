/*
 * Plays the closing drive. The car rolls right with spinning wheels while the camera follows after
 * a 1 s delay, and the car's arrival calls stopcar, which halts the wheels and slides in home,
 * retry and rateus. When the home tween completes, btneffect adds the jelly effects, finale
 * particles and sounds, and shows a Chartboost ad.
 */
using UnityEngine;

public class ResultScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("car"),iTween.Hash("x",28.63f,"y",-0.9f,
			"time",6f,"easetype",iTween.EaseType.linear ,"oncomplete" ,"stopcar",
			"oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,
			"loopType",iTween.LoopType.loop,"speed",300f,
			"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,
			"loopType",iTween.LoopType.loop,"speed",300f,
			"easeType",iTween.EaseType.linear));
		// The camera starts 1 s later and takes 5 s, so both tweens end at 6 s with the camera at
		// x 28.67, next to the car at 28.63.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",28.67f,"y",0f,"time",5f,"delay",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("drivesound").GetComponent<AudioSource>().Play();
	}
	void stopcar(){
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		// Only the home tween has a callback; all three buttons use the same 1 s time, so they
		// finish together.
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",32.87156f,"y",1.02f,"time",1f,"easetype",iTween.EaseType.easeOutElastic ,"oncomplete" ,"btneffect",
			"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("retry"),iTween.Hash("x",32.87156f,"y",-0.37f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",32.87156f,"y",-1.68f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
		GameObject.Find("drivesound").GetComponent<AudioSource>().Stop();
		
	}
	void btneffect(){
		GameObject.Find("home").AddComponent<jellyeffect>();
		GameObject.Find("retry").AddComponent<jellyeffect>();
		GameObject.Find("rateus").AddComponent<jellyeffect>();
		GameObject.Find("finalpar2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		TsAdsManager.ShowChartboost();


	}
	void home(){
		Application.LoadLevel("Scene1");
	}
	void retry(){
		Application.LoadLevel("Scene2");
	}
	void rateus(){
		TsAdsManager.RateUs();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
