/*
 * On each left mouse press, a ray is cast from the main camera through the cursor, and a hit
 * object tagged with one of four known tags opens its store page through a market URL and sets the
 * "banner" preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class selecionarAds : MonoBehaviour {

	public selecionarAds () {
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	    if(Input.GetMouseButtonDown(0)){
	        RaycastHit hit= new RaycastHit();
	        var ray= Camera.main.ScreenPointToRay(Input.mousePosition);
	        // Only objects with a collider can be hit, so clicks on empty space or non-collider
	        // objects do nothing.
	        if(Physics.Raycast(ray,out hit)){
	            if(hit.transform.tag=="golf"){
	                Application.OpenURL("market://details?id=com.seltavex.golf");
	                // Every matching branch writes the same value, so the flag records that some
	                // store link was opened, not which one.
	                PlayerPrefs.SetInt("banner",1);
	            }


	            if(hit.transform.tag=="arma3d"){
	                Application.OpenURL("market://details?id=com.seltavex.armas3dgunshot");
	                PlayerPrefs.SetInt("banner",1);
	            }


	            if(hit.transform.tag=="shooter2"){
	                Application.OpenURL("market://details?id=com.seltavex.sniper.shooting");
	                PlayerPrefs.SetInt("banner",1);
	            }


	            if(hit.transform.tag=="formiga"){
	                Application.OpenURL("market://details?id=com.fenbedex.antsmasher");
	                PlayerPrefs.SetInt("banner",1);
	            }
	        }
	    }
	}
	
	public virtual void Main () {
	}
}
