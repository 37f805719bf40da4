/*
 * Plays the main menu's intro animations. On the first load, while GameManager's b_IsFirstTime is
 * still false, it sets the flag and starts the logo; later loads place the menu and run
 * StartMenuObjects at once. iTween oncomplete callbacks then chain the steps: the car's arrival
 * stops t1 and t2 and brings in the buttons, the name's arrival adds its effect, and the boy walks
 * back and forth forever. Every object is looked up by name, so the scene must contain each one.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.fullScreen = false;
		// A scale of zero hides the car until StartMenuObjects sets it back to 1.
		GameObject.Find("car").transform.localScale = new Vector2(0,0);

		if(!GameManager.Instance.b_IsFirstTime)
		{
			GameManager.Instance.b_IsFirstTime = true;
			GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
		}
		else
		{	
			GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
			StartMenuObjects();
		}

	}
	
	public void StartMenuObjects()
	{
		boymove();

		// iTween finds callbacks by their name strings, so renaming stopcar, nameefect, btneffect,
		// boymove or againmove stops the chain without a compile error.
		iTween.MoveTo(GameObject.Find("car"), iTween.Hash("x",0.1187077f,"y",-1.59f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stopcar","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		GameObject.Find("car").transform.localScale = new Vector2(1,1);
		
		iTween.MoveTo(GameObject.Find("name"),iTween.Hash("x",-1.203505f,"y",1.134503f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nameefect","oncompletetarget",this.gameObject));
	}
	
	void nameefect()
	{
		GameObject.Find("name").AddComponent<ArrowEffect>();
		// The integer Random.Range excludes its upper bound, so this picks random1 to random14.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();

	}

	void stopcar()
	{
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",-3.61718f,"y",-0.9655066f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btneffect","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",-3.645199f,"y",-2.440699f,"time",1f,"easetype",iTween.EaseType.linear));
	}
	void btneffect()
	{
		GameObject.Find("play").AddComponent<jellyeffect>();
		GameObject.Find("rateus").AddComponent<jellyeffect>();
	}
	void boymove()
	{

		iTween.MoveTo(GameObject.Find("boy"), iTween.Hash("x",5.35f,"y",-0.6117148f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","againmove","oncompletetarget",this.gameObject));
		GameObject.Find("boy").transform.localScale = new Vector2(1,1);
	}
	void againmove()
	{

		iTween.MoveTo(GameObject.Find("boy"), iTween.Hash("x",-5.34f,"y",-0.6117148f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","boymove","oncompletetarget",this.gameObject));
		// The boy walks between x 5.35 and -5.34, and a scale x of -1 mirrors him on the return
		// leg.
		GameObject.Find("boy").transform.localScale = new Vector2(-1,1);
	}

	void play()
	{
		Application.LoadLevel("Scene2");
	}

	void rateus()
	{
		TsAdsManager.RateUs();
	}

	// Update is called once per frame
	void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
