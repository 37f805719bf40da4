using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Sways 0.2 below its start and back forever, with z forced to 0.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-0.2f, 0),"easeType",iTween.EaseType.easeOutSine ,"time", 0.5f,"loopType", iTween.LoopType.pingPong));
	}
}
