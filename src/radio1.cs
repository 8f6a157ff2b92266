/*
 * Plays the Som clip through this object's AudioSource every time a Player-tagged collider enters
 * its trigger.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class radio1 : MonoBehaviour
{
	public AudioClip Som;
		
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			audio.PlayOneShot(Som);
		}
	}
}
