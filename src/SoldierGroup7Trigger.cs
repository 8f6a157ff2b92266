/*
 * Spawns two soldier prefabs at their paired spawn points on the first Player-tagged entry into
 * this trigger, guarded by criou.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup7Trigger : MonoBehaviour
{
	public GameObject SpawnPoint7;
	public GameObject SpawnPoint8;
	public GameObject soldado7;
	public GameObject soldado8;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Marked first, so the guard fails on every later entry.
			criou = true;
			Instantiate(soldado7, SpawnPoint7.transform.position, SpawnPoint7.transform.rotation);
			Instantiate(soldado8, SpawnPoint8.transform.position, SpawnPoint8.transform.rotation);
		}
	}
}
