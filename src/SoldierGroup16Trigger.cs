/*
 * Spawns two soldier prefabs at their paired spawn points when a Player-tagged collider first
 * enters this trigger, then ignores later entries.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup16Trigger : MonoBehaviour
{
	public GameObject SpawnPoint16;
	public GameObject SpawnPoint17;
	public GameObject soldado16;
	public GameObject soldado17;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Set before spawning, so repeat entries skip this whole block.
			criou = true;
			Instantiate(soldado16, SpawnPoint16.transform.position, SpawnPoint16.transform.rotation);
			Instantiate(soldado17, SpawnPoint17.transform.position, SpawnPoint17.transform.rotation);
		}
	}
}
