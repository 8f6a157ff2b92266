/*
 * Creates three soldier prefab copies at their matching spawn points when a Player-tagged collider
 * first enters this trigger; criou then blocks repeats.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup4Trigger : MonoBehaviour
{
	public GameObject SpawnPoint4;
	public GameObject SpawnPoint5;
	public GameObject SpawnPoint6;
	public GameObject soldado4;
	public GameObject soldado5;
	public GameObject soldado6;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Set before spawning, so re-entering the trigger does nothing.
			criou = true;
			Instantiate(soldado4, SpawnPoint4.transform.position, SpawnPoint4.transform.rotation);
			Instantiate(soldado5, SpawnPoint5.transform.position, SpawnPoint5.transform.rotation);
			Instantiate(soldado6, SpawnPoint6.transform.position, SpawnPoint6.transform.rotation);
		}
	}
}
