/*
 * Plays four rounds of a bread-machine step, then shows the button to Scene9. Start slides the
 * machine in and starts the first round. In each round, breadmove carries a loaf to the machine,
 * breaddg halts the belt and marks the loaf with press effects, and machine takes two taps. Then
 * outobj sends the result off, and resetgame restores every piece and starts the next round.
 * counter tracks taps within a round, and scenecounter counts finished rounds.
 */
using UnityEngine;

public class BreadMachineScene : MonoBehaviour {

	/// <summary>
	/// Taps in the current round: 1 starts the shake, and 2 finishes it and resets the count to 0.
	/// </summary>
	private int counter;
	/// <summary>
	/// Rounds finished: values 1 to 3 start another round in resetgame, and 4 ends the scene.
	/// </summary>
	private int scenecounter;

	/// <summary>
	/// Same reset of the shared Arrow hint as in BreadIntroScene; no method in this class calls it.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position =new Vector3 (pX,pY);
		GameObject.Find ("Arrow").AddComponent(typeof(DownArrowEffect));
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// The machine button and collider stay off here, and againmachine is the only method in this
	/// class that turns them back on.
	/// </summary>
	void Start () {
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",0.1f,"y",0.28f,"time",1.0f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.easeOutBack,"oncomplete","breadmove","oncompletetarget",this.gameObject));
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
		counter=0;
		GameObject.Find("breadbhint").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("mainbread").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("machine").GetComponent<BoxCollider>().enabled=false;
		scenecounter=0;
	}
	void breadmove(){
		iTween.MoveTo(GameObject.Find("bread"),iTween.Hash("x",-2.841565f,"y",-2.354559f,"time",2.0f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","breaddg","oncompletetarget",this.gameObject));
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Play();
		for(int i=1;i<=6;i++){
			iTween.RotateTo(GameObject.Find("excel"+i),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",250f,"easeType",iTween.EaseType.linear));	
			// breaddg and resetgame pause these roller tweens, so they are resumed here for each
			// new round.
			iTween.Resume(GameObject.Find("excel"+i));
		}
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void breaddg(){
		GameObject.Find("bread").AddComponent(typeof(PressEffect));
		GameObject.Find("bread").AddComponent(typeof(jellyeffect));
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		for(int i=1;i<=6;i++){
			iTween.Pause(GameObject.Find("excel"+i));
		}
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Every tap first disables the button, collider and hint arrow, so taps cannot pile up while
	/// the machine works. The first tap swaps the sprite and shakes for 2 s before againmachine
	/// re-enables them. The second tap swaps the sprite back, shows mainbread and resets counter,
	/// so the next round starts again at tap 1.
	/// </summary>
	void machine(){
		counter++;
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("machine").GetComponent<BoxCollider>().enabled=false;
		if(counter==1){
			GameObject.Find("machine").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("machine").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-12_0001_dbedutdm18-1"));
			iTween.ShakePosition(GameObject.Find("machine"),iTween.Hash("x",0.05f,"y",0.05f,"time",2.0f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","againmachine","oncompletetarget",this.gameObject));
			GameObject.Find("breadbhint").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		}
		if(counter==2){
			GameObject.Find("machine").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("machine").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Untitled-12_0000_Layer-3"));
			GameObject.Find("mainbread").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			counter=0;
			Invoke("breadhintdg",0.2f);
		}
	}
	/// <summary>
	/// Re-enables the machine for its second tap once the shake ends, and stops the sound the first
	/// tap started.
	/// </summary>
	void againmachine(){
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("machine").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	void breadhintdg(){
		GameObject.Find("mainbread").AddComponent(typeof(PressEffect));
		GameObject.Find("mainbread").AddComponent(typeof(jellyeffect));
	}
	/// <summary>
	/// Restarts the belt and rollers and moves breadbhint2 to x 6.19 over 2 s, after which
	/// resetgame runs. No method in this class calls it.
	/// </summary>
	public void outobj(){
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play ();
		for(int i=1;i<=6;i++){
			iTween.Resume(GameObject.Find("excel"+i));
		}
		iTween.MoveTo(GameObject.Find("breadbhint2"),iTween.Hash("x",6.19f,"y",-1.9f,"time",2.0f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","resetgame","oncompletetarget",this.gameObject));
		GameObject.Find ("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Pauses the belt and rollers and puts bread, breadbhint2, mainbread and breadbhint back at
	/// their starting local positions. Only bread is left visible, so breadmove can replay the
	/// round. Example: after the fourth outobj, scenecounter becomes 4, and the next button,
	/// particles and sounds appear instead of a new round.
	/// </summary>
	void resetgame(){
		scenecounter++;
		for(int i=1;i<=6;i++){
			iTween.Pause(GameObject.Find("excel"+i));
		}
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find("bread").transform.localPosition=new Vector2(-6.56f,-2.354559f);
		GameObject.Find("bread").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("breadbhint2").transform.localPosition=new Vector2(2.821753f,-1.9f);
		GameObject.Find("breadbhint2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("mainbread").transform.localPosition=new Vector2(-0.2254542f,-1.022559f);
		GameObject.Find("mainbread").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("breadbhint").transform.localPosition=new Vector2(-0.2254542f, -1.431352f);
		GameObject.Find("breadbhint").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		if(scenecounter==1){
			breadmove();
		}
		if(scenecounter==2){
			breadmove();
		}
		if(scenecounter==3){
			breadmove();
		}
		if(scenecounter==4){
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.47f,"y",1.304025f,"time",0.8f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
			GameObject.Find ("finalpar2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("task2").GetComponent<AudioSource>().Play();
			GameObject.Find ("task4").GetComponent<AudioSource>().Play();
		}
	}
	void nexteffect(){
		GameObject.Find("next").AddComponent(typeof(LeftArrowEffect));
	}
	void next(){
		Application.LoadLevel ("Scene9");
	}
	void Update () {
	
	}
}
