/*
 * Ends this object on the fourth bullet: it spawns inimigoMorto at posicaoColider, destroys itself
 * and adds one to PlayerPrefs "inimigoM".
 */
using UnityEngine;

[System.Serializable]
public class danoInimigo : MonoBehaviour {
	public int vida;
	public GameObject inimigoMorto;
	public GameObject posicaoColider;
	public GameObject sangue;
	public bool morreu;


	public virtual void Start () {
		vida = 3;
	}
	
	public virtual void OnTriggerEnter (Collider  other ){
		if ( other.tag == "bala" ){
			// morreu stops a second bullet in the same frame from counting twice.
			if ( vida <= 0 && !morreu){
				morreu=true;
				morreuInimigo();
				PlayerPrefs.SetInt("inimigoM",PlayerPrefs.GetInt("inimigoM")+1);
			}
			vida--;
		}
	}
	
	public virtual void morreuInimigo (){
		Instantiate (inimigoMorto , posicaoColider.transform.position , posicaoColider.transform.rotation );
		Destroy(gameObject);
	}
}
