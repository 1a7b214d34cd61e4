/*
 * Holds one public GameObject field, astillas; Main does nothing.
 */
using UnityEngine;

public class roturaVentanilla : MonoBehaviour 
{
	public GameObject astillas;
	
	public void Main ()
	{
		
	}
}
