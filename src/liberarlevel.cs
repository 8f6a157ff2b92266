/*
 * Keeps this object's renderer hidden for 20 seconds after start, then shows it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class liberarlevel : MonoBehaviour {
	public virtual IEnumerator Start () {
		transform.renderer.enabled = false;
		yield return new WaitForSeconds (20);
		transform.renderer.enabled = true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
