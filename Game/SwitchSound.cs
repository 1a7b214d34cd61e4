/*
 * Chooses the AudioSource clip by the circuit name held on the scene's LevelManager object.
 */
using UnityEngine;

[System.Serializable]
public class SwitchSound : MonoBehaviour
{
	public AudioClip[] myAudioClip;
	public LevelManager levelManager;
	
    public SwitchSound()
    {
    }

    public virtual void Start()
    {
		// levelManager must be set, by Main or the inspector, before Start; any other circuit name
		// leaves the clip unchanged.
		if (levelManager.circuitName=="JRTen")
		{
			audio.clip = myAudioClip[1];
		}
		
		else if (levelManager.circuitName=="Zarate")
		{
			audio.clip = myAudioClip[0];
		}
    }
    
    public virtual void Main()
    {
    	levelManager = (LevelManager) GameObject.Find ("LevelManager").GetComponent(typeof(LevelManager));
    }
}
