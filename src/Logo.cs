using UnityEngine;

/// <summary>
/// First visit only: shows the logo for a moment, then brings the main menu in as a later visit
/// does at once.
/// </summary>
public class Logo : MonoBehaviour {

	public void StartLogo()
	{
		GameObject.Find("LogoObject").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		Invoke("EndLogo", 2f);
	}

	void EndLogo()
	{
		GameObject.Find("LogoObject").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
		GameObject.Find("Scene1").GetComponent<MainMenuController>().StartMenuObjects();
	}
}
