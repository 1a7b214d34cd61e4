using UnityEngine;
using System.Collections;

public class rigidBodyAccess : MonoBehaviour 
{
	public object objeto;
	public AudioSource sonidin;
	
	// Use this for initialization
	public IEnumerator Start ()
	{
		// Takes the first AudioSource found on this object or its children; it may be null, which
		// the trigger handler checks.
		sonidin = (AudioSource)GetComponentInChildren(typeof(AudioSource)); // ponemos el sonido del gameobject
		
		// ponemos el rigidbody on para que caiga en el comienzo del nivel
		rigidbody.isKinematic = false;
		// y luego de un momento lo ponemos en off para que no muevan los autos
		yield return new WaitForSeconds (3);
		// After 3 seconds the object is frozen so that cars brushing past it do not move it.
		rigidbody.isKinematic = true;
	}
	
	public void OnTriggerEnter(Collider collider)
	{	
		if(sonidin)
			sonidin.Play();
	}
	
	public void OnTriggerStay(Collider collider)
	{
		TriggerRigidBody impacto = null; // script buscado
		impacto = (TriggerRigidBody) collider.GetComponent(typeof(TriggerRigidBody));
		
		// Only colliders carrying TriggerRigidBody make the object physical again while they stay
		// in contact.
		if(impacto)
			rigidbody.isKinematic = false;
	}
	
	public IEnumerator OnTriggerExit(Collider collider)
	{
		TriggerRigidBody impacto = null; // script buscado
		impacto = (TriggerRigidBody) collider.GetComponent(typeof(TriggerRigidBody));
		
		// luego de un momento volvemos a poner el rigidbody en off
		if(impacto)
		{
			// Stays physical for 5 seconds after the contact ends so it can finish moving before
			// being frozen again.
			yield return new WaitForSeconds (5);
			rigidbody.isKinematic = true;
		}
	}
	
	public void Main ()
	{
		
	}
}
