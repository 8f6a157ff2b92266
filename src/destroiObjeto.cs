/*
 * Destroys its own GameObject half a second after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroiObjeto : MonoBehaviour {
	public virtual void Start () {
		StartCoroutine( destruir() );
	}
	
	public virtual IEnumerator destruir (){
		yield return new WaitForSeconds (0.5f);
		Destroy(gameObject);
	}
}
