/*
 * On the first Player-tagged entry into this trigger, copies four soldier prefabs to the position
 * and rotation of their matching spawn points; criou then blocks any further spawning.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup18Trigger : MonoBehaviour
{
	public GameObject SpawnPoint18;
	public GameObject SpawnPoint19;
	public GameObject SpawnPoint20;
	public GameObject SpawnPoint21;
	public GameObject soldado18;
	public GameObject soldado19;
	public GameObject soldado20;
	public GameObject soldado21;
	/// <summary>
	/// Public, so a true value set in the Inspector stops this group from ever spawning.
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
			Instantiate(soldado18, SpawnPoint18.transform.position, SpawnPoint18.transform.rotation);
			Instantiate(soldado19, SpawnPoint19.transform.position, SpawnPoint19.transform.rotation);
			Instantiate(soldado20, SpawnPoint20.transform.position, SpawnPoint20.transform.rotation);
			Instantiate(soldado21, SpawnPoint21.transform.position, SpawnPoint21.transform.rotation);
		}
	}
}
