/*
 * Spawns two soldier prefabs at their paired spawn points the first time a Player-tagged collider
 * enters this trigger; later entries are ignored through criou.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup32Trigger : MonoBehaviour
{
	public GameObject SpawnPoint32;
	public GameObject SpawnPoint33;
	public GameObject soldado32;
	public GameObject soldado33;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Set before spawning, so a second entry skips this block.
			criou = true;
			Instantiate(soldado32, SpawnPoint32.transform.position, SpawnPoint32.transform.rotation);
			Instantiate(soldado33, SpawnPoint33.transform.position, SpawnPoint33.transform.rotation);
		}
	}
}
