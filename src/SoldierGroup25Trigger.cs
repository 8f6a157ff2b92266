/*
 * Spawns seven soldier prefabs, one per paired spawn point, using each point's world position and
 * rotation, the first time a Player-tagged collider enters this trigger. After that, criou stays
 * true and further entries do nothing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SoldierGroup25Trigger : MonoBehaviour
{
	public GameObject SpawnPoint25;
	public GameObject SpawnPoint26;
	public GameObject SpawnPoint27;
	public GameObject SpawnPoint28;
	public GameObject SpawnPoint29;
	public GameObject SpawnPoint30;
	public GameObject SpawnPoint31;
	public GameObject soldado25;
	public GameObject soldado26;
	public GameObject soldado27;
	public GameObject soldado28;
	public GameObject soldado29;
	public GameObject soldado30;
	public GameObject soldado31;
	/// <summary>
	/// Flips to true before the seven spawns, making the trigger one-shot.
	/// </summary>
	public bool criou;
		
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Unity calls this when another collider enters this object's trigger collider; the tag test
	/// limits spawning to the player.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !(criou))
		{
			criou = true;
			// Each Instantiate makes an unparented copy of the prefab at the matching spawn
			// point's position and rotation.
			Instantiate(soldado25, SpawnPoint25.transform.position, SpawnPoint25.transform.rotation);
			Instantiate(soldado26, SpawnPoint26.transform.position, SpawnPoint26.transform.rotation);
			Instantiate(soldado27, SpawnPoint27.transform.position, SpawnPoint27.transform.rotation);
			Instantiate(soldado28, SpawnPoint28.transform.position, SpawnPoint28.transform.rotation);
			Instantiate(soldado29, SpawnPoint29.transform.position, SpawnPoint29.transform.rotation);
			Instantiate(soldado30, SpawnPoint30.transform.position, SpawnPoint30.transform.rotation);
			Instantiate(soldado31, SpawnPoint31.transform.position, SpawnPoint31.transform.rotation);
		}
	}
}
