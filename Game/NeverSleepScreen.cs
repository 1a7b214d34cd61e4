using UnityEngine;

[System.Serializable]
public class NeverSleepScreen : MonoBehaviour
   {
    public void Start ()
       {
        // Keeps the screen on while this runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;	
	   }
	   
	public void Main()
    	{
    	}	   
}
