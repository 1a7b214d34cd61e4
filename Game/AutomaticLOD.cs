/*
 * Measures the frame rate over half-second intervals and trades visual detail for speed: it
 * shrinks or grows camera cull distances for two layers, hides skid effects when slow, and
 * switches off dynamic shadows after a sustained low frame rate.
 */
using UnityEngine;

[System.Serializable]
public class AutomaticLOD : MonoBehaviour 
{
	public float updateInterval = 0.5f;
	private float accum;
	private int frames;
	private float timeleft;		
	public float fps;
	
	public int distancia = 70;
	public float[] distances = new float[32];
	public int distancia2 = 70;
	public float[] distances2 = new float[32];
	
	public Camera camera1;
	public Camera camera2;
	public Camera camera3;
	
	public GameObject skidMarks;
	public GameObject skidSmoke;
	
	public float timerShadows;
	
	public LevelManager levelManager;
	
	public virtual void Start(){
		timeleft = updateInterval;
	}
 
	
	public virtual void Update ()
	{
		distances[15] = distancia;
		camera1.layerCullDistances = distances;
		camera2.layerCullDistances = distances;
		camera3.layerCullDistances = distances;
		
		distances2[17] = distancia2;
		distances2[15] = distancia;
		// The cameras keep distances2, which holds layer 15 at distancia and layer 17 at
		// distancia2.
		camera1.layerCullDistances = distances2;
		camera2.layerCullDistances = distances2;
		camera3.layerCullDistances = distances2;
		
		timeleft -= Time.deltaTime;
	    // Each frame adds its instant fps; at 30 fps each sample is 30, so the average below is
	    // 30.
	    accum += Time.timeScale/Time.deltaTime;
	    ++frames;
		
		// Interval ended - update fps and start new interval
	    if( timeleft <= 0.0f ) {
	        fps = (accum/frames);
	        timeleft = updateInterval;
	        accum = 0.0f;
	        frames = 0;
	    }
		//Sombras Dinamicas cuando fps es bajo
		if (levelManager.shadows == "on" && levelManager.timePlayer > 0)
		{
		if (fps < 25)
		timerShadows += Time.deltaTime;
		else
		timerShadows = 0;
		}
		
		// After more than 4 s below 25 fps, shadows are turned off and the projectors are enabled
		// instead.
		if (timerShadows > 4)
		{
		levelManager.shadows = "off";
		levelManager.luz.shadows = LightShadows.None;
		levelManager.projectorPlayer.enabled = true;
		if (GameObject.Find("AI Driver"))
		levelManager.projectorRival.enabled = true;
		}
		//Simple LOD para bajar rendimiento
		if (fps < 35)
		{
		// fps is 0 until the first interval ends, so distances start by shrinking; steps of 10 per
		// frame stop at 60, or at 200 going up.
		if (distancia > 60)
		distancia -= 10;
		}		
		else
		{
		if (distancia < 200)
		distancia +=10;
		}		
		
		if (fps < 40)
		{
		if (distancia2 > 60)
		distancia2 -= 10;
		}		
		else
		{
		if (distancia2 < 120)
		distancia2 +=10;
		}
				
		//Simple LOD For Skidmarks
		if (fps < 38)
		{
		// Hidden below 38 fps.
		skidMarks.renderer.enabled = false;
		skidSmoke.renderer.enabled = false;
		
		}		
		else
		{
		skidMarks.renderer.enabled = true;
		skidSmoke.renderer.enabled = true;
		}
	}
	
	
	public virtual void Main() {
		
		camera2 = GameObject.Find("CamWheel").GetComponent<Camera>();
		camera3 = GameObject.Find("camCopkit").GetComponent<Camera>();
		skidMarks = GameObject.Find("Skidmarks");
		skidSmoke = GameObject.Find("SkidSmoke");
		levelManager = GetComponent<LevelManager>();	
	}
}
