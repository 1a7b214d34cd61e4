using UnityEngine;

[System.Serializable]
public class NeverSleepScreen : MonoBehaviour
   {
    public void Start ()
       {
        // -1 is SleepTimeout.NeverSleep, which keeps the screen on while this runs.
        Screen.sleepTimeout = (-1);	
	   }
	   
	public void Main()
    	{
    	}	   
}
