/*
 * Runs a results screen. Start hides the four rank objects and launches pontuacao, which uses the
 * saved key and enemy counts from PlayerPrefs. Every half second it plays a shot sound and reveals
 * a key line, an enemy line, a weapon line and then at most one rank, raising the stored best rank
 * when needed. Update turns clicks on objects tagged exit, retry or menu into quitting or starting
 * an async scene load.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using System.Collections.Generic;

[Serializable]
public class pontosFase3 : MonoBehaviour
{
	public GUIText chaves;
	public GUIText inimigos;
	public GUIText arma;
	public AudioClip select;
	public AudioClip shot;
	public AudioClip somPorta;
	public GameObject rankA;
	public GameObject rankB;
	public GameObject rankC;
	public GameObject rankD;
	public GameObject posicaoPorta;
	public GameObject porta;
	public AsyncOperation async;
		
	public virtual void Start()
	{
		// The ranks start hidden so that pontuacao can reveal at most one of them after the stat
		// lines.
		rankA.transform.renderer.enabled = false;
		rankB.transform.renderer.enabled = false;
		rankC.transform.renderer.enabled = false;
		rankD.transform.renderer.enabled = false;
		StartCoroutine(pontuacao());
	}
	
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = default(RaycastHit);
			// A ray is cast from the main camera through the cursor, and only the nearest collider
			// hit is checked against the three tags.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform.tag == "exit")
				{
					audio.PlayOneShot(select);
					Application.Quit();
				}
				
				if (hit.transform.tag == "retry")
				{
					// The labels are cleared and a door copy is spawned at posicaoPorta before the
					// load of cenario3 starts.
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("cenario3");
				}
				
				if (hit.transform.tag == "menu")
				{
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
	
	public virtual IEnumerator pontuacao()
	{
		// Each half-second wait is followed by a shot sound and one new line, so the results
		// appear one at a time.
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		chaves.text = "Keys : " + PlayerPrefs.GetInt("chave");
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		inimigos.text = "Enemies Defeated : " + PlayerPrefs.GetInt("inimigoM");
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		arma.text = "Weapon : MP5K ";
		
		// The value of chave picks the rank. Ten gives A (4), 7 to 9 gives B (3), 5 or 6 gives C
		// (2), and below 5 gives D (1). A value above 10 matches no branch, so no rank is shown.
		// For example, chave 8 shows rankB and sets rank to 3 only if it was lower.
		if (PlayerPrefs.GetInt("chave") == 10)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankA.transform.renderer.enabled = true;
			
			// The stored rank only increases, which keeps the best result across runs.
			if (PlayerPrefs.GetInt("rank") < 4)
			{
				PlayerPrefs.SetInt("rank", 4);
			}
		}
		
		if (PlayerPrefs.GetInt("chave") >= 7 && PlayerPrefs.GetInt("chave") < 10)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankB.transform.renderer.enabled = true;
			
			if (PlayerPrefs.GetInt("rank") < 3)
			{
				PlayerPrefs.SetInt("rank", 3);
			}
		}
		
		if (PlayerPrefs.GetInt("chave") >= 5 && PlayerPrefs.GetInt("chave") < 7)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankC.transform.renderer.enabled = true;
			
			if (PlayerPrefs.GetInt("rank") < 2)
			{
				PlayerPrefs.SetInt("rank", 2);
			}
		}
		
		// A missing chave key reads as 0 from PlayerPrefs and lands here, giving rank D.
		if (PlayerPrefs.GetInt("chave") < 5)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankD.transform.renderer.enabled = true;
			
			if (PlayerPrefs.GetInt("rank") < 1)
			{
				PlayerPrefs.SetInt("rank", 1);
			}
		}
	}
}
