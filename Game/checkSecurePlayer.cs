/*
 * Empty component; the bridge trigger teleports any collider carrying it.
 */
using UnityEngine;

public class checkSecurePlayer : MonoBehaviour 
{	
	public void Start () 
	{
	
	}
	
	public void Update () 
	{
		
	}
	
	public void Main ()
	{
		
	}
}
