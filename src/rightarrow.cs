using UnityEngine;

public class rightarrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Sways 0.2 left of its start and back forever, with z forced to 0.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x-0.2f, gameObject.transform.position.y, 0),"easeType",iTween.EaseType.easeOutSine ,"time", 0.5f,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
