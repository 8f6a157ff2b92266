/*
 * Plays the assigned intro clip once through this object's AudioSource when the component starts;
 * nothing else runs.
 */
using System;
using UnityEngine;

[Serializable]
public class musicaIntro : MonoBehaviour
{
    public AudioClip musica;
    
    public musicaIntro()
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
