/*
 * When a Player-tagged collider first enters this trigger, creates three soldier prefab copies,
 * each at its matching spawn point's position and rotation. The criou flag keeps the spawn from
 * repeating.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup34Trigger : MonoBehaviour
{
	public GameObject SpawnPoint34;
	public GameObject SpawnPoint35;
	public GameObject SpawnPoint36;
	public GameObject soldado34;
	public GameObject soldado35;
	public GameObject soldado36;
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			// Marked before the Instantiate calls, so every later entry fails the guard above.
			criou = true;
			Instantiate(soldado34, SpawnPoint34.transform.position, SpawnPoint34.transform.rotation);
			Instantiate(soldado35, SpawnPoint35.transform.position, SpawnPoint35.transform.rotation);
			Instantiate(soldado36, SpawnPoint36.transform.position, SpawnPoint36.transform.rotation);
		}
	}
}
