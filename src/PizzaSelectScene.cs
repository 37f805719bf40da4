/*
 * Shows four pizzas sliding onto the belt with staggered delays while the excel gears spin. When
 * pizza4 arrives (it has the longest delay, 0.6 s), pizzabtn enables all four buttons, stops the
 * belt and gears, plays a sound, and shows an interstitial ad. The pick is stored in the static
 * pizzaselect, which PizzaPickScene.Start reads.
 */
using UnityEngine;

public class PizzaSelectScene : MonoBehaviour {
	public static int pizzaselect;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("pizza1"),iTween.Hash("x",1.564966f,"y",0.3090284f,"time",2.5f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pizza2"),iTween.Hash("x",-0.9934767f,"y",0.3147602f,"time",2.5f,"delay",0.4f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pizza3"),iTween.Hash("x",1.509798f,"y",-1.51858f,"time",2.5f,"delay",0.3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pizza4"),iTween.Hash("x",-1.230902f,"y",-1.552831f,"time",2.5f,"delay",0.6f,"easetype",iTween.EaseType.linear , "oncomplete" , "pizzabtn",
        "oncompletetarget", gameObject));
		for(int i=1;i<=4;i++){
			// The buttons stay off until pizzabtn runs at the end of the slide.
			GameObject.Find("pizza"+i).GetComponent<tk2dButton>().enabled = false;
		}
		for(int i=1;i<=6;i++){
			iTween.RotateTo(GameObject.Find("excel"+i), iTween.Hash("z" ,-1080f,
				"loopType",iTween.LoopType.loop,"speed",250f,
				"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("excel2"+i), iTween.Hash("z" ,-1080f,
				"loopType",iTween.LoopType.loop,"speed",250f,
				"easeType",iTween.EaseType.linear));
		}
		// Set back to 0 so a choice from an earlier visit is not kept.
		pizzaselect = 0;
	}
	void pizzabtn(){
		for(int i=1;i<=4;i++){
			GameObject.Find("pizza"+i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("pizza"+i).AddComponent<jellyeffect>();
		}
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("beltani2").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=6;i++){
			iTween.Stop(GameObject.Find("excel"+i));
			iTween.Stop(GameObject.Find("excel2"+i));
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		showad();
	}
	void pizza(int num){
		// The choice goes into a static field, so it outlives the scene change.
		Application.LoadLevel("Scene3");
		pizzaselect = num;
	}


	public void showad()
	{
		TsAdsManager.ShowAdmobInterstitial();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
