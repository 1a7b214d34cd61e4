/*
 * Declares a component whose only method, Main, is empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NoCollidable : MonoBehaviour
    	{
		  
		public void Main() 
			{
    		}   		
	}
