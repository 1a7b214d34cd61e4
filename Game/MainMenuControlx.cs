/*
 * Drives the main menu's entry animation and layout. Awake and Start read saved preferences to
 * choose between a slide-in entry and a static layout. FixedUpdate moves the anchor offsets each
 * physics step, and StartSessions can jump straight to the seasons panel. The altura fields are
 * shared state: Start seeds them, FixedUpdate eases them toward rest values, and setting
 * outButtons sends the buttons back out. Every scene reference is filled by Main, which has to run
 * before Start and FixedUpdate use them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenuControlx : MonoBehaviour
   {
	public string selectedCar;
	
	public string mainMenuTransition;

	public PanelsManager panelsManager;
	public bool startPanelSeassons;
		
	private UIPanel panelHeader;
	private UIPanel panelStatus;
	private UIPanel panelCredits;
	
	private UIPanel panelWhite;
	private UIAnchor uIAnchorTop;
	private UIAnchor uIAnchorBottom;
	private UIAnchor uIAnchorGoRace;
	
	public bool fadeIn;
	public bool fadeOut;
	public bool outButtons;
	public string shadows;
	public Light luz;

	private UILabel qtyCoins;
	private UILabel qtyXp;

	public string coins;
	public string xP;

	public float alturaHeaderTop;
	public float alturaGoRace;
	public float alturaGarage;
	public float alturaMultiplayer;
	public float alturaCredits;
	
	private UISprite miniAbarth;
	private UISprite miniMiniCooper;
	private UISprite miniBMW135i;
	private UISprite miniFiesta;

		
	public void Awake ()
       {          
        // Consumed in Start; if the key was never saved, the empty string matches neither branch
        // there and the fields keep their previous values.
        mainMenuTransition = PlayerPrefs.GetString("mainMenuTransition");
        
        outButtons = false;

        // StartSessions saves this back as "no" once it runs, so one "yes" affects one menu load.
        if(PlayerPrefs.GetString("SelectChallenge") == "yes")
           startPanelSeassons = true;
	   }

    public void Start ()
       {
       	// Slide-in entry: the header anchors start at ±0.6 and the buttons start off-screen, then
       	// FixedUpdate eases them in.
       	if(mainMenuTransition == "yes")
        	{          		
            fadeIn = false;
            
            fadeOut = false;
            
            this.panelWhite.alpha = 0;
            
            alturaGoRace = -0.78f;
            alturaMultiplayer = -0.72f;
            alturaGarage = 0.72f;
            alturaCredits = 0.78f;
            alturaHeaderTop = 0.6f;
            
            uIAnchorTop.relativeOffset = new Vector2(0,0.6f);
            
            uIAnchorBottom.relativeOffset = new Vector2(0, -0.6f);
            
            // Saving "no" makes the next menu load take the static branch, so the slide plays once
            // per "yes".
            PlayerPrefs.SetString ("mainMenuTransition", "no");
			PlayerPrefs.Save();
		
        	}
        	
        else if(mainMenuTransition == "no")
        	{
        	// Static entry places everything at rest. The rest values already fail the slide-in
        	// guards in FixedUpdate (-0.23 is not below -0.235), so the buttons stay put.
        	// alturaHeaderTop is not set here.
        	fadeIn = true;
            fadeOut = false;            
                        
            this.panelWhite.alpha = 1;
            
            uIAnchorTop.relativeOffset = new Vector2(0,0.44f);
            
            uIAnchorBottom.relativeOffset = new Vector2(0, -0.44f);
            
            alturaGoRace = -0.23f;
            alturaMultiplayer = -0.168f;
            alturaGarage = 0.168f;
            alturaCredits = 0.23f;
            
            }

        // Read once; FixedUpdate only copies these strings to the labels, so later changes to the
        // saved counts show only if these fields change.
        coins =  PlayerPrefs.GetInt("coins").ToString();
        xP =  PlayerPrefs.GetInt("xp").ToString();

		selectedCar = PlayerPrefs.GetString("selectedCar"); 
		
        this.panelHeader.enabled = true;
        
        shadows = PlayerPrefs.GetString("shadows");
        
        
        // At most one sprite is enabled; a name that matches none of the four leaves every sprite
        // as it was.
        if(selectedCar == "500abarth")
        	{        	
        	miniAbarth.enabled = true;
        	miniMiniCooper.enabled = false;
        	miniBMW135i.enabled = false;
        	miniFiesta.enabled = false;
        	}
        	
        if(selectedCar == "MiniCooper")
        	{
        	miniAbarth.enabled = false;
        	miniMiniCooper.enabled = true;
        	miniBMW135i.enabled = false;
        	miniFiesta.enabled = false;
        	}
        
        if(selectedCar == "BMW135i")
        	{
        	miniAbarth.enabled = false;
        	miniMiniCooper.enabled = false;
        	miniBMW135i.enabled = true;
        	miniFiesta.enabled = false;
        	}
        
        if(selectedCar == "Fiesta")
        	{
        	miniAbarth.enabled = false;
        	miniMiniCooper.enabled = false;
        	miniBMW135i.enabled = false;
        	miniFiesta.enabled = true;
        	}
        
        	
      if(startPanelSeassons)
      	   StartCoroutine(StartSessions());
        	
	   }
	   
	 public void  FixedUpdate ()
	 	{

        qtyCoins.text = coins;

        qtyXp.text = xP;
        
        // The header moves in at 0.2 per second: from 0.6 it takes about 0.8 s to drop under 0.44.
        // The bottom anchor mirrors it with the negated value. Inside FixedUpdate, Time.deltaTime
        // gives the fixed timestep.
        if(alturaHeaderTop >= 0.44f)
           {
           alturaHeaderTop -= 0.2f*Time.deltaTime;
        	   
           uIAnchorTop.relativeOffset = new Vector2(0,alturaHeaderTop);
              
           uIAnchorBottom.relativeOffset = new Vector2(0,alturaHeaderTop * -1);
           }
	 	
		// The buttons start moving only once the header is below 0.5, about 0.5 s in. At 0.5 per
		// second, go-race goes from -0.78 to past -0.235 in about 1.1 s.
		if(alturaGoRace < -0.235f && alturaHeaderTop < 0.5f && outButtons == false)
           alturaGoRace += 0.5f*Time.deltaTime;

        if(alturaMultiplayer < -0.18f && alturaHeaderTop < 0.5f && outButtons == false)
           alturaMultiplayer += 0.6f*Time.deltaTime;

        if(alturaGarage > 0.173f && alturaHeaderTop < 0.5f && outButtons == false)
           alturaGarage -= 0.6f*Time.deltaTime;

        if(alturaCredits > 0.235f && alturaHeaderTop < 0.5f && outButtons == false)
           alturaCredits -= 0.5f*Time.deltaTime;

        // With outButtons set, each value moves back toward its off-screen start. Only the go-race
        // value is written to an anchor here, as its x offset.
        if(alturaGoRace > -0.78f && outButtons)
           {
           alturaGoRace -= 0.5f*Time.deltaTime;
           
		   uIAnchorGoRace.relativeOffset = new Vector2(alturaGoRace,0.16f);
           }
        
	 	if(alturaMultiplayer > -0.72f && outButtons)
           alturaMultiplayer -= 0.6f*Time.deltaTime;

	 	if(alturaGarage < 0.72f && outButtons)
           alturaGarage += 0.6f*Time.deltaTime;

	 	if(alturaCredits < 0.78f && outButtons)
           alturaCredits += 0.5f*Time.deltaTime;
	 	}
	 	
	 public IEnumerator StartSessions () 
		{
		// Short delay before the panel switch; the flag is saved as "no" only after the switch has
		// run.
		yield return new WaitForSeconds (0.1f);
        panelsManager.ClosePanelCars ();
        panelsManager.ClosePanel ();
        panelsManager.OpenPanelSeassons ();
        PlayerPrefs.SetString("SelectChallenge", "no");
        PlayerPrefs.Save();
        }

	 public void Main ()
		{
		// GameObject.Find returns null for a missing name, and the cast GetComponent call then
		// throws, so each named object must exist. panelsManager is taken from this same
		// GameObject.
		panelsManager = (PanelsManager)GetComponent(typeof(PanelsManager));
		panelHeader = (UIPanel)GameObject.Find("PanelHeader").GetComponent(typeof(UIPanel));
		panelStatus = (UIPanel)GameObject.Find("PanelStatus").GetComponent(typeof(UIPanel));
		panelCredits = (UIPanel)GameObject.Find("PanelCredits").GetComponent(typeof(UIPanel));
		panelWhite = (UIPanel)GameObject.Find("PanelWhite").GetComponent(typeof(UIPanel));
		uIAnchorTop = (UIAnchor)GameObject.Find("HeaderTop").GetComponent(typeof(UIAnchor));
		uIAnchorBottom = (UIAnchor)GameObject.Find("HeaderBottom").GetComponent(typeof(UIAnchor));
		uIAnchorGoRace = (UIAnchor)GameObject.Find("ButtonGoRace").GetComponent(typeof(UIAnchor));
		luz = (Light)GameObject.Find("Directional light").GetComponent(typeof(Light));
		qtyCoins = (UILabel)GameObject.Find("QtyCoins").GetComponent(typeof(UILabel));
		qtyXp = (UILabel)GameObject.Find("QtyXp").GetComponent(typeof(UILabel));
		miniAbarth = (UISprite)GameObject.Find("mini500abarth").GetComponent(typeof(UISprite));
		miniMiniCooper = (UISprite)GameObject.Find("miniMiniCooper").GetComponent(typeof(UISprite));
		miniBMW135i = (UISprite)GameObject.Find("miniBMW135i").GetComponent(typeof(UISprite));
		miniFiesta = (UISprite)GameObject.Find("miniFiesta").GetComponent(typeof(UISprite));
		}
        
}
