/*
 * Plays the assigned stage clip once through this object's AudioSource at start; Update and Main
 * stay empty.
 */
using System;
using UnityEngine;

[Serializable]
public class musicafase : MonoBehaviour
{
    public AudioClip musica;
    
    public musicafase()
    {
        
    }
    
    public virtual void Start ()
    {	
		audio.PlayOneShot(musica);
	}
    
    public virtual void Update ()
    {	
		
	}
    
    public virtual void Main ()
    {
        
    }
}
