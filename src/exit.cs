/*
 * Quits the application when this component's object starts; Update and Main are left empty.
 */
using System;
using UnityEngine;

[Serializable]
public class exit : MonoBehaviour
{
    public exit()
    {
        
    }
    
    public virtual void Start ()
    {	
		Application.Quit();
	}
    
    public virtual void Update ()
    {	
        
	}
    
    public virtual void Main ()
    {
        
    }
}
