/*
 * Plays this object's AudioSource while StatusManager reports boosting and stops it otherwise; the
 * isPlaying check keeps the clip from restarting each frame.
 */
using UnityEngine;

[System.Serializable]
public class NitroSound : MonoBehaviour
    	{
		public StatusManager statusManager;	
	
		public void  Update ()
			{

			if(statusManager.isBoosting && !this.audio.isPlaying)
			   {
        	  	this.audio.Play();
        	  	}
        	  	
        	if(statusManager.isBoosting == false)
        	   {
        	   	this.audio.Stop();
        	   	}
			}
			
			
			public void Main() 
				{
				this.statusManager = (StatusManager)GameObject.Find("LevelManager").GetComponent(typeof(StatusManager));	
				}		
	}
