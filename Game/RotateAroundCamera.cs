/*
 * Orbits this object around the target's position about world up at 70 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateAroundCamera : MonoBehaviour
{
	public Transform target;

	public virtual void Update()
	{
		transform.RotateAround(target.transform.position, Vector3.up, 70 * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
