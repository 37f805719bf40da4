using UnityEngine;

/// <summary>
/// Squeezes the bottle once when it is tapped, then removes itself so taps don't stack.
/// </summary>
public class bottleeffect : MonoBehaviour {
	Vector3 size;

	// Use this for initialization
	void Start () {
		size = transform.localScale;
		iTween.ScaleTo(gameObject, iTween.Hash("x",size.x*0.9f,"y",size.y*0.9f,"time",0.15f,"easetype",iTween.EaseType.linear,"oncomplete","squeezeback","oncompletetarget",this.gameObject));
	}
	void squeezeback()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",size.x,"y",size.y,"time",0.15f,"easetype",iTween.EaseType.linear,"oncomplete","squeezeend","oncompletetarget",this.gameObject));
	}
	void squeezeend()
	{
		Destroy(this);
	}
}
