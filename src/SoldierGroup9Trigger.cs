/*
 * The first time a Player-tagged collider enters this trigger, spawns three soldier prefabs, each
 * at its matching spawn point's position and rotation. The criou flag then stays true, so the
 * group is created only once.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup9Trigger : MonoBehaviour
{
	public GameObject SpawnPoint9;
	public GameObject SpawnPoint10;
	public GameObject SpawnPoint11;
	public GameObject soldado9;
	public GameObject soldado10;
	public GameObject soldado11;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Set before the spawns, so later entries never reach them.
			criou = true;
			Instantiate(soldado9, SpawnPoint9.transform.position, SpawnPoint9.transform.rotation);
			Instantiate(soldado10, SpawnPoint10.transform.position, SpawnPoint10.transform.rotation);
			Instantiate(soldado11, SpawnPoint11.transform.position, SpawnPoint11.transform.rotation);
		}
	}
}
