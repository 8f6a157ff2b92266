/*
 * Runs the intro menu: it shows rank markers and unlocked stages from PlayerPrefs "rank", plays
 * animation clips on this object and loads stage scenes. Start counts launches in "start" and
 * hides every rank and stage object, then reveals what the stored rank allows. Update raycasts
 * each left click from the main camera and acts on the tag of the object hit. A stage choice
 * writes "fase" before cenario1, cenario2 or cenario3 loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuIntro : MonoBehaviour {
	public AudioClip select;
	public AudioClip porta;
	public GameObject posicaoPortaAk;
	public GameObject portaAk;
	
	public GameObject posicaoPortaACW;
	public GameObject posicaoPortaMP;
	public AsyncOperation async;
	
	//animations
	public AnimationClip animacao1;
	public AnimationClip BackAnimation1;
	public AnimationClip ForwardAnimation1;
	public AnimationClip ForwardAnimation2;
	public AnimationClip BackAnimation2;
	public AnimationClip BackAnimation3;
	public AnimationClip credit;
	public AnimationClip exitCredit;
	
	//rank
	public GameObject rankA;
	public GameObject rankB;
	public GameObject rankC;
	public GameObject rankD;
	public GameObject rankAA;
	public GameObject rankBB;
	public GameObject rankCC;
	public GameObject rankDD;
	public GameObject rankAAA;
	public GameObject rankBBB;
	public GameObject rankCCC;
	public GameObject rankDDD;
	public GameObject start2;
	public GameObject start3;
	
	public GameObject needRankC;
	public GameObject proibido2;
	public GameObject needRankB;
	public GameObject proibido3;
	
	public GameObject rate;
	public GameObject yes;
	public GameObject NoButton;
	/// <summary>
	/// Number of times this menu has started, kept across sessions in PlayerPrefs "start".
	/// </summary>
	public int contStart;
	
	public virtual void Start () {
		contStart = PlayerPrefs.GetInt("start");
	    contStart++;
	    PlayerPrefs.SetInt("start",contStart);
        // Together with the next check, this keeps the rating prompt only when the count is
        // exactly 2, the second launch; every other launch destroys rate, yes and NoButton.
        if( PlayerPrefs.GetInt("start") < 2 ){
        	Destroy(rate);
        	Destroy(yes);
        	Destroy(NoButton);
        }
        if( PlayerPrefs.GetInt("start") > 2 ){
        	Destroy(rate);
        	Destroy(yes);
        	Destroy(NoButton);
        }
		// Registered here so the play click can start "PlayToAk" by name; the other clips are
		// added each time they are clicked.
		animation.AddClip( animacao1 , "PlayToAk" );
		start2.transform.renderer.enabled= false;
		start3.transform.renderer.enabled= false;
		// All rank rows start hidden, and the checks below reveal them cumulatively, so rank 3
		// shows the D, C and B rows.
		rankA.transform.renderer.enabled = false;
		rankAA.transform.renderer.enabled = false;
		rankAAA.transform.renderer.enabled = false;
		rankB.transform.renderer.enabled = false;
		rankBB.transform.renderer.enabled = false;
		rankBBB.transform.renderer.enabled = false;
		rankC.transform.renderer.enabled = false;
		rankCC.transform.renderer.enabled = false;
		rankCCC.transform.renderer.enabled = false;
		rankD.transform.renderer.enabled = false;
		rankDD.transform.renderer.enabled = false;
		rankDDD.transform.renderer.enabled = false;
		
		
		if (PlayerPrefs.GetInt("rank") >= 1){
			rankD.transform.renderer.enabled = true;
			rankDD.transform.renderer.enabled = true;
			rankDDD.transform.renderer.enabled = true;
		}
		
		// Retagging needRankC to "start2" lets a click on it also start stage 2 through Update's
		// start2 branch.
		if (PlayerPrefs.GetInt("rank") >= 2){
			start2.transform.renderer.enabled= true;
			needRankC.transform.renderer.enabled = false;
			proibido2.transform.renderer.enabled = false;
			needRankC.tag = "start2";
			start2.tag = "start2";
			rankC.transform.renderer.enabled = true;
			rankCC.transform.renderer.enabled = true;
			rankCCC.transform.renderer.enabled = true;
		}
		
		// The same unlock for stage 3 at rank 3, through the "start3" tag.
		if (PlayerPrefs.GetInt("rank") >= 3){
			start3.transform.renderer.enabled= true;
			needRankB.transform.renderer.enabled = false;
			proibido3.transform.renderer.enabled = false;
			needRankB.tag = "start3";
			start3.tag = "start3";
			rankB.transform.renderer.enabled = true;
			rankBB.transform.renderer.enabled = true;
			rankBBB.transform.renderer.enabled = true;
		}
		
		if (PlayerPrefs.GetInt("rank") >= 4){
			rankA.transform.renderer.enabled = true;
			rankAA.transform.renderer.enabled = true;
			rankAAA.transform.renderer.enabled = true;
		}
	}
	
	public virtual void Update () {
		if ( Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// The tags are tested one after another, but an object has a single tag, so each click
			// runs at most one branch.
			if (Physics.Raycast (ray, out hit)){
				if ( hit.transform.tag == "play" ){
					audio.PlayOneShot(select);
					animation.Play("PlayToAk");
				}
				if ( hit.transform.tag == "yes"){
					// Opens the market URL and removes the rating prompt, as the "no" branch does.
					Application.OpenURL("market://details?id=com.examplestudio.war.shooter");
					Destroy(rate);
				    Destroy(yes);
				    Destroy(NoButton);
				}
				if ( hit.transform.tag == "no"){
					Destroy(rate);
				    Destroy(yes);
				    Destroy(NoButton);
				}
				if ( hit.transform.tag == "b1" ){
					// The clip is registered under the tag's name just before it is played by that
					// name.
					animation.AddClip(BackAnimation1, "b1");
					animation.Play("b1");
				}
				if ( hit.transform.tag == "f1" ){
					animation.AddClip(ForwardAnimation1, "f1");
					animation.Play("f1");
				}
				if ( hit.transform.tag == "f2" ){
					animation.AddClip(ForwardAnimation2, "f2");
					animation.Play("f2");
				}
				if ( hit.transform.tag == "b2" ){
					animation.AddClip(BackAnimation2, "b2");
					animation.Play("b2");
				}
				if ( hit.transform.tag == "b3" ){
					animation.AddClip(BackAnimation3, "b3");
					animation.Play("b3");
				}
				if ( hit.transform.tag == "credit" ){
					audio.PlayOneShot(select);
					animation.AddClip(credit, "credit");
					animation.Play("credit");
				}
				if ( hit.transform.tag == "exitCredit" ){
					audio.PlayOneShot(select);
					animation.AddClip(exitCredit, "exitCredit");
					animation.Play("exitCredit");
				}
				
				
				if ( hit.transform.tag == "start1" ){
					// "fase" records the chosen stage in PlayerPrefs before the scene changes.
					PlayerPrefs.SetInt("fase",1);
					audio.PlayOneShot(porta);
					 Instantiate (portaAk , posicaoPortaAk.transform.position , posicaoPortaAk.transform.rotation );
					// level1 delays loading cenario1 by 2 seconds, so the door sound and the
					// spawned door stay on screen in the meantime.
					StartCoroutine( level1() );
				}
				if ( hit.transform.tag == "start2" ){
					PlayerPrefs.SetInt("fase",2);
					audio.PlayOneShot(porta);
					Instantiate (portaAk , posicaoPortaACW.transform.position , posicaoPortaACW.transform.rotation );
					// Unlike stages 1 and 3, stage 2 starts loading at once, in the background,
					// with no delay.
					Application.LoadLevelAsync("cenario2");
				}
				if ( hit.transform.tag == "start3" ){
					PlayerPrefs.SetInt("fase",3);
					audio.PlayOneShot(porta);
					 Instantiate (portaAk , posicaoPortaMP.transform.position , posicaoPortaMP.transform.rotation );
					StartCoroutine( level3() );
				}
				
			}
		}
	}
	
	public virtual IEnumerator level1 (){
		yield return new WaitForSeconds (2);
		Application.LoadLevel("cenario1");
	}
	
	public virtual IEnumerator level3 (){
		yield return new WaitForSeconds (2);
		Application.LoadLevel("cenario3");
	}
	
}
