/*
 * Spawns three soldier prefabs at their numbered spawn points the first time a Player-tagged
 * collider enters this trigger. After that, criou stays true, so the group never spawns twice.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup37Trigger : MonoBehaviour
{
	public GameObject SpawnPoint37;
	public GameObject SpawnPoint38;
	public GameObject SpawnPoint39;
	public GameObject soldado37;
	public GameObject soldado38;
	public GameObject soldado39;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Other tagged or untagged colliders entering the trigger are ignored.
		if (other.tag == "Player" && !(criou))
		{
			criou = true;
			Instantiate(soldado37, SpawnPoint37.transform.position, SpawnPoint37.transform.rotation);
			Instantiate(soldado38, SpawnPoint38.transform.position, SpawnPoint38.transform.rotation);
			Instantiate(soldado39, SpawnPoint39.transform.position, SpawnPoint39.transform.rotation);
		}
	}
}
