/*
 * Gives a wobble to the object it is added to, such as the menu buttons. When the first ping-pong
 * tween calls scaleeffect, a slower tween with the axes swapped takes over.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	 iTween.ScaleTo(gameObject, iTween.Hash("x",0.9f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete","scaleeffect","oncompletetarget",this.gameObject));
	}
	void scaleeffect()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",0.9f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
