/*
 * Turns bullet hits into a five-step value stored in PlayerPrefs key "vida", which counts down
 * from 5. Start resets the shared keys and sets the counter to 100. On each "bala" trigger the
 * code checks the bands and then subtracts one, and a flag for each band makes its step play Dano
 * only once. At zero it stores 0 and loads pontosFase2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class danoHeroi2 : MonoBehaviour {
	public int vida;
	public GameObject telaDano;
	public AudioClip danoSom;
	public bool morreu;
	public bool vida1;
	public bool vida2;
	public bool vida3;
	public bool vida4;
	public bool vida5;


	public virtual void Start () {
		PlayerPrefs.SetInt("vida",5);
		PlayerPrefs.SetInt("inimigoM",0);
		PlayerPrefs.SetInt("chave",0);
		vida = 100;
		telaDano.transform.renderer.enabled = false;
	}
	
	public virtual void OnTriggerEnter (Collider  other ){
		if ( other.tag == "bala" ){
			if ( vida <= 0 && !vida5 ){
				PlayerPrefs.SetInt("vida",0);
				vida5=true;
				StartCoroutine( Dano() );
				Application.LoadLevel("pontosFase2");
			}
			// The bounds are strict, so 90, 70, 50, 30 and 10 fall in no band: from 100, the
			// twelfth hit sees 89 and stores 4.
			if ( vida < 90 && vida > 70 && !vida1 ){
				PlayerPrefs.SetInt("vida",4);
				vida1=true;
				StartCoroutine( Dano() );
			}
			
			if ( vida < 70 && vida > 50 && !vida2){
				PlayerPrefs.SetInt("vida",3);
				vida2=true;
				StartCoroutine( Dano() );
			}
			if ( vida < 50 && vida > 30 && !vida3){
				PlayerPrefs.SetInt("vida",2);
				vida3=true;
				StartCoroutine( Dano() );
			}
			if ( vida < 30 && vida > 10 && !vida4){
				PlayerPrefs.SetInt("vida",1);
				vida4=true;
				StartCoroutine( Dano() );
			}
			vida--;
			print(vida);
		}
		
		if ( other.tag == "key" ) print("pegou a chave");
		
		
	}
	
	public virtual IEnumerator  Dano (){
		audio.PlayOneShot(danoSom);
		telaDano.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.3f);
		telaDano.transform.renderer.enabled = false;
		yield return new WaitForSeconds (3);
	}
}
