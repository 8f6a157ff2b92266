/*
 * Shows the stage 1 results and stores the rank they earn. Start hides both rank markers and runs
 * pontuacao. That coroutine reveals the keys, enemies defeated and weapon lines half a second
 * apart, each with a shot sound. Update raycasts left clicks: exit quits the game, retry reloads
 * cenario1 and menu loads intro. Both retry and menu first clear the texts and spawn the door.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pontosFase1 : MonoBehaviour {
	public GUIText chaves;
	public GUIText inimigos;
	public GUIText arma;
	
	public AudioClip select;
	public AudioClip shot;
	public AudioClip somPorta;
	
	public GameObject rankD;
	public GameObject rankC;
	
	public GameObject posicaoPorta;
	public GameObject porta;
	public AsyncOperation async;


	public virtual void Start () {
		rankD.transform.renderer.enabled = false;
		rankC.transform.renderer.enabled = false;
		StartCoroutine( pontuacao() );
	}
	
	public virtual void Update () {
		if ( Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)){
				if ( hit.transform.tag == "exit" ){
					audio.PlayOneShot(select);
					Application.Quit();
				}
				if ( hit.transform.tag == "retry" ){
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text= string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate (porta , posicaoPorta.transform.position , posicaoPorta.transform.rotation );
					Application.LoadLevelAsync("cenario1");
				}
				if ( hit.transform.tag == "menu" ){
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text= string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate (porta , posicaoPorta.transform.position , posicaoPorta.transform.rotation );
					Application.LoadLevelAsync("intro");
				}
			}
		}
	}
	
	public virtual IEnumerator pontuacao (){
		yield return new WaitForSeconds (0.5f);
		audio.PlayOneShot(shot);
		chaves.text = "Keys : "+PlayerPrefs.GetInt("chave");
		yield return new WaitForSeconds (0.5f);
		audio.PlayOneShot(shot);
		inimigos.text = "Enemies Defeated : "+PlayerPrefs.GetInt("inimigoM");
		yield return new WaitForSeconds (0.5f);
		audio.PlayOneShot(shot);
		arma.text = "Weapon : AK47 ";
		// Exactly 5 keys earns rank C, which menuIntro reads as rank 2 with stage 2 unlocked; any
		// other count earns rank D, stored as 1.
		if ( PlayerPrefs.GetInt("chave")==5){
			yield return new WaitForSeconds (0.5f);
			audio.PlayOneShot(shot);
			rankC.transform.renderer.enabled = true;
			// The stored rank is only raised, never lowered, so a weaker later run keeps an
			// earlier rank C.
			if( PlayerPrefs.GetInt("rank") < 2 )PlayerPrefs.SetInt("rank",2);
		}else{
			yield return new WaitForSeconds (0.5f);
			audio.PlayOneShot(shot);
			rankD.transform.renderer.enabled = true;
			if( PlayerPrefs.GetInt("rank") < 1 )PlayerPrefs.SetInt("rank",1);
		}
	}
}
