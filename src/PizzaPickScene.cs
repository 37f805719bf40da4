/*
 * Lets the player box four baked pizzas and then unlocks the next step. Start reads the flavour
 * chosen in PizzaSelectScene and gives all four pizza sprites the matching baked image. Each
 * pizza(num) call closes box num, hides its pizza and arrow, and disables its button, while
 * counter tracks how many calls have happened. On the fourth call the next button bounces in, and
 * when that tween completes, nexteffect runs by name.
 */
using UnityEngine;

public class PizzaPickScene : MonoBehaviour {
	/// <summary>
	/// Counts pizza calls since Start; the finale fires only when it equals exactly 4.
	/// </summary>
	int counter;
	/// <summary>
	/// Hides the shared Arrow, clears its tweens and any Down or Left effect, moves it to (pX, pY,
	/// 0), and restarts it with a new DownArrowEffect.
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
		counter = 0;
		// Values 1 to 4 select the pinapp, meat, bbq and fujita baked sprites for all four pizzas;
		// 0 or any other value leaves the sprites as placed in the scene.
		if(PizzaSelectScene.pizzaselect == 1){
			for(int i=1;i<=4;i++){
				GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pinapp pizza baked"));
			}
		}
		if(PizzaSelectScene.pizzaselect == 2){
			for(int i=1;i<=4;i++){
				GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat pizza baked"));
			}
		}
		if(PizzaSelectScene.pizzaselect == 3){
			for(int i=1;i<=4;i++){
				GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bbq pizza baked"));
			}
		}
		if(PizzaSelectScene.pizzaselect == 4){
			for(int i=1;i<=4;i++){
				GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pizza"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("fujita pizza baked"));
			}
		}
		
	}
	/// <summary>
	/// counter rises on every call whatever num is, so a num outside 1 to 4 changes no object but
	/// still counts.
	/// </summary>
	void pizza(int num){
		counter+=1;
		if(num == 1){
			GameObject.Find("pick1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pick1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("close pack"));
			// Scaling the front piece and the pizza to zero hides them, while the close pack
			// sprite replaces the open one.
			GameObject.Find("pick1front").transform.localScale = new Vector2(0,0);
			GameObject.Find("pizza1").transform.localScale = new Vector2(0,0);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("pick1").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 2){
			GameObject.Find("pick2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pick2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("close pack"));
			GameObject.Find("pick2front").transform.localScale = new Vector2(0,0);
			GameObject.Find("pizza2").transform.localScale = new Vector2(0,0);
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("pick2").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 3){
			GameObject.Find("pick3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pick3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("close pack"));
			GameObject.Find("pick3front").transform.localScale = new Vector2(0,0);
			GameObject.Find("pizza3").transform.localScale = new Vector2(0,0);
			GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("pick3").GetComponent<tk2dButton>().enabled = false;
		}
		if(num == 4){
			GameObject.Find("pick4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pick4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("close pack"));
			GameObject.Find("pick4front").transform.localScale = new Vector2(0,0);
			GameObject.Find("pizza4").transform.localScale = new Vector2(0,0);
			GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("pick4").GetComponent<tk2dButton>().enabled = false;
		}
		// Runs once the count reaches 4, for example after boxes 2, 4, 1 and 3 in that order. The
		// next button drops in with a bounce, and the finale particles and sounds start.
		if(counter == 4){
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.88f,"y",1.304025f,
			"time",0.8f,"delay",0.4f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
			GameObject.Find("finalpar2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("task2").GetComponent<AudioSource>().Play();
			GameObject.Find("task4").GetComponent<AudioSource>().Play();
		}
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	void next(){
		Application.LoadLevel("Scene14");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
