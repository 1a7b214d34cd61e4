/*
 * Silences and restores every AudioSource found when Start runs. Start stores the sources and
 * their volumes in matching arrays. Mute sets each volume to zero and disables carSound, and
 * NotMuted restores each volume by its index. Sources created after Start are not affected.
 */
using UnityEngine;

[System.Serializable]
public class MuteSound : MonoBehaviour
   {
    public AudioSource[] audioSources;
    public float[] volumes;
    public CarSound carSound;

    public void Start ()
       {
        audioSources = GameObject.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        volumes = System.Array.ConvertAll(audioSources, a => a.volume);
	   }

    public void Mute ()
       {
        foreach (AudioSource audioSource  in  audioSources)   
       	   {
       	   audioSource.volume = 0;
	       // This is set inside the loop, so if no sources were found, carSound is never toggled.
	       carSound.enabled = false;
	       }      
       }

    public void NotMuted ()
       {
        foreach (AudioSource audioSource  in  audioSources)    	
       	   {
       	   audioSource.volume = volumes[System.Array.IndexOf(audioSources, audioSource)];
	       carSound.enabled = true;
	       }	               	
       }	

    public void Main ()
       {
        carSound = (CarSound)GameObject.Find("Player").GetComponent(typeof(CarSound));
	   }
}
