/*
 * Spawns three soldier prefabs at their numbered spawn points the first time a Player-tagged
 * collider enters this trigger, with criou guarding against repeats.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup1Trigger : MonoBehaviour
{
	public GameObject SpawnPoint1;
	public GameObject SpawnPoint2;
	public GameObject SpawnPoint3;
	public GameObject soldado1;
	public GameObject soldado3;
	public GameObject soldado2;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			criou = true;
			// Spawn order follows the numbers, not field order: soldado2 spawns before soldado3.
			Instantiate(soldado1, SpawnPoint1.transform.position, SpawnPoint1.transform.rotation);
			Instantiate(soldado2, SpawnPoint2.transform.position, SpawnPoint2.transform.rotation);
			Instantiate(soldado3, SpawnPoint3.transform.position, SpawnPoint3.transform.rotation);
		}
	}
}
