/*
 * Empty component with no-op Start, Update and Main, holding no state.
 */
using UnityEngine;

public class checkSecureRival : MonoBehaviour 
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
