/*
 * Spawns four soldier prefabs, each at its paired spawn point's position and rotation, the first
 * time a Player-tagged collider enters this trigger. The criou flag limits this to a single spawn.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup12Trigger : MonoBehaviour
{
	public GameObject SpawnPoint12;
	public GameObject SpawnPoint13;
	public GameObject SpawnPoint14;
	public GameObject SpawnPoint15;
	public GameObject soldado12;
	public GameObject soldado13;
	public GameObject soldado14;
	public GameObject soldado15;
	/// <summary>
	/// Set true on the first spawn; while it stays true, later entries are ignored.
	/// </summary>
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			criou = true;
			Instantiate(soldado12, SpawnPoint12.transform.position, SpawnPoint12.transform.rotation);
			Instantiate(soldado13, SpawnPoint13.transform.position, SpawnPoint13.transform.rotation);
			Instantiate(soldado14, SpawnPoint14.transform.position, SpawnPoint14.transform.rotation);
			Instantiate(soldado15, SpawnPoint15.transform.position, SpawnPoint15.transform.rotation);
		}
	}
}
