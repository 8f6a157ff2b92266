/*
 * Shows the stage-two results screen. A coroutine started from Start reveals the saved key count,
 * the enemy count and a weapon line half a second apart, each with a shot sound, then shows one of
 * three rank objects chosen by the key count. The best rank earned is kept in PlayerPrefs under
 * "rank" and only raised. Meanwhile Update turns mouse clicks on tagged objects into quitting,
 * replaying "cenario2" or returning to "intro".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[Serializable]
public class pontosFase2 : MonoBehaviour
{
    public GUIText chaves;
    
    public GUIText inimigos;
    
    public GUIText arma;
    
    public AudioClip select;
    
    public AudioClip shot;
    
    public AudioClip somPorta;
    
    public GameObject rankB;
    
    public GameObject rankC;
    
    public GameObject rankD;
    
    public GameObject posicaoPorta;
    
    public GameObject porta;
    
    public AsyncOperation async;
    
    public pontosFase2()
    {
        
    }
    
    public virtual void Start ()
    {	
		// Hide every rank object first so that only the one pontuacao picks becomes visible.
		rankB.transform.renderer.enabled = false;
		rankC.transform.renderer.enabled = false;
		rankD.transform.renderer.enabled = false;
		StartCoroutine(pontuacao());
	}
    
    public virtual void Update ()
    {	
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit = new RaycastHit();
			// Clicks are resolved by a raycast from the main camera, and the hit object's tag
			// chooses the action.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)) {
				if(hit.transform.tag == "exit") {
					audio.PlayOneShot(select);
					Application.Quit();
				}
				if(hit.transform.tag == "retry") {
					// Clear the result texts and spawn the door at its marker before the next
					// scene starts loading.
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("cenario2");
				}
				if(hit.transform.tag == "menu") {
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("intro");
			}
		}
	}
    }
    
    public virtual IEnumerator pontuacao ()
    {
        yield return new WaitForSeconds(0.5f);
        audio.PlayOneShot(shot);
        chaves.text = "Keys : " + PlayerPrefs.GetInt("chave");
        yield return new WaitForSeconds(0.5f);
        audio.PlayOneShot(shot);
        inimigos.text = "Enemies Defeated : " + PlayerPrefs.GetInt("inimigoM");
        yield return new WaitForSeconds(0.5f);
        audio.PlayOneShot(shot);
        arma.text = "Weapon : ACWR ";
        // The key count picks one rank: for example 7 shows rankB, 5 or 6 shows rankC, and 4 shows
        // rankD.
        if(PlayerPrefs.GetInt("chave") == 7)
        {
            yield return new WaitForSeconds(0.5f);
            audio.PlayOneShot(shot);
            rankB.transform.renderer.enabled = true;
            // The stored rank is only raised: with a saved 3, a later rank of 2 leaves it at 3.
            if(PlayerPrefs.GetInt("rank") < 3)
            	PlayerPrefs.SetInt("rank",3);
        }
        if(PlayerPrefs.GetInt("chave") >= 5 && PlayerPrefs.GetInt("chave") < 7)
        {
            yield return new WaitForSeconds(0.5f);
            audio.PlayOneShot(shot);
            rankC.transform.renderer.enabled = true;
			if(PlayerPrefs.GetInt("rank") < 2)
            	PlayerPrefs.SetInt("rank",2);
        }
        if(PlayerPrefs.GetInt("chave") < 5){
            yield return new WaitForSeconds(0.5f);
            audio.PlayOneShot(shot);
            rankD.transform.renderer.enabled = true;
			if(PlayerPrefs.GetInt("rank") < 1)
            	PlayerPrefs.SetInt("rank",1);
        }
    }
    
    public virtual void Main ()
    {
        
    }
}
