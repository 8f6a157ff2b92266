/*
 * Spawns two soldier prefabs at their paired spawn points when a Player-tagged collider first
 * enters the trigger; criou prevents a second spawn.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup22Trigger : MonoBehaviour
{
	public GameObject SpawnPoint22;
	public GameObject SpawnPoint24;
	public GameObject soldado22;
	public GameObject soldado24;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// The flag is set first, so if an unassigned field throws mid-spawn, the group stays
			// partly spawned and never retries.
			criou = true;
			Instantiate(soldado22, SpawnPoint22.transform.position, SpawnPoint22.transform.rotation);
			Instantiate(soldado24, SpawnPoint24.transform.position, SpawnPoint24.transform.rotation);
		}
	}
}
