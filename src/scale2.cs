using UnityEngine;

public class scale2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Springy ping-pong squash of width to 0.85, followed by scaleeffect squashing height the
		// same way.
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.85f,"y",1f,"time",0.8f,"easetype",iTween.EaseType.spring,"loopType",iTween.LoopType.pingPong,"oncomplete","scaleeffect","oncompletetarget",this.gameObject));
	}
	void scaleeffect()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",0.85f,"time",0.8f,"easetype",iTween.EaseType.spring,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
