/*
 * Holds one public GameObject field, astillas; Main does nothing.
 */
using UnityEngine;

public class roturaParabrisas : MonoBehaviour 
{
	public GameObject astillas;
	
	public void Main ()
	{
		
	}
}
