/*
 * Every three seconds, gives the AI camera's follow component a random distance, height, target
 * height ratio and height damping, for as long as the coroutine runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamAIRandom : MonoBehaviour
{
	public CamSmoothFollow camSmoothFollow;
	
	public int vuelta = 1;
	
	public virtual void Start()
	{
		StartCoroutine(CameraRandom());
	}
	
	public virtual IEnumerator CameraRandom ()
	{
		while(vuelta < 50)
		{
			camSmoothFollow.distance = Random.Range(2f, 12f);
			camSmoothFollow.height = Random.Range(1f, 4f);
			camSmoothFollow.targetHeightRatio = Random.Range(0.1f, 0.9f);
			camSmoothFollow.heightDamping = Random.Range(1f, 4f);
			
			
			vuelta++;
			// vuelta goes 48, 49, then 50 is reset to 1, so it never reaches 50 at the loop test
			// and the loop does not end.
			if(vuelta > 49) vuelta = 1;
			
			yield return new WaitForSeconds(3);
		}
	}	//CameraRandom
	
	public virtual void Main ()
	{
		camSmoothFollow = (CamSmoothFollow)GameObject.Find("CameraAI").GetComponent(typeof(CamSmoothFollow));
	}
}
