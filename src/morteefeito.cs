/*
 * Plays somMorte once on start and destroys its own GameObject 1.8 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class morteefeito : MonoBehaviour {
	public AudioClip somMorte;


	public virtual void Start () {
		StartCoroutine( morreu());
	}
	
	public virtual IEnumerator morreu (){
		audio.PlayOneShot(somMorte);
		yield return new WaitForSeconds (1.8f);
		Destroy(gameObject);
	}
}
