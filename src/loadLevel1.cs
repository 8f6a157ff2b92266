/*
 * Starts loading the scene "cenario1" asynchronously as the component starts, without keeping the
 * returned operation.
 */
using System;
using UnityEngine;

[Serializable]
public class loadLevel1 : MonoBehaviour
{
    public loadLevel1()
    {
        
    }
    
    public virtual void Start ()
    {	
		Application.LoadLevelAsync("cenario1");
	}
    
    public virtual void Update ()
    {	
        
	}
    
    public virtual void Main ()
    {
        
    }
}
