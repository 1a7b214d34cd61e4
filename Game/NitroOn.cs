/*
 * Turns nitro boost on when N is pressed, if nitro is installed and above 1. Boost turns off when
 * N is released or when nitro falls to 1 or below, even while the key is still held.
 */
using UnityEngine;

[System.Serializable]
public class NitroOn : MonoBehaviour
    	{
		public StatusManager statusManager;	
		
    	public void Update()
    	    	{
			
         	if (Input.GetKeyDown(KeyCode.N) && !(statusManager.nitro <= 1) && statusManager.isNitroInstalled)
			 	{
            	statusManager.isBoosting = true;	
            	}  
			
			if (! (statusManager.nitro > 1))
			   {
            	statusManager.isBoosting = false;	
            	}	            	 
        		
        	if (Input.GetKeyUp(KeyCode.N))
        	   {
            	statusManager.isBoosting = false;	
            	}	
			 } 
					
			public void Main() 
				{
				this.statusManager = (StatusManager)GetComponent(typeof(StatusManager));	
				}		
	}
