/*
 * Shows and hides the main-menu screens by toggling NGUI UIPanel components together with the
 * BoxColliders of the buttons on them. Each screen has a Close/Open pair that sets its panel and
 * its buttons to the same state. ClosePanelSeassons and OpenPanelSeassons chain the three season
 * pairs. Other scripts, such as botonBack, read the public panels' enabled flags to tell which
 * screen is up, then call these methods to switch. The fields come either from the inspector or
 * from Main, which binds them by scene object name.
 */
using UnityEngine;

[System.Serializable]
public class PanelsManagerMainMenu : MonoBehaviour
{
    /// <summary>
    /// The enabled flag of each panel is what other scripts test to find the current screen, so the
    /// Open/Close methods keep it in step with that screen's buttons.
    /// </summary>
    public UIPanel panelQuit;
    public UIPanel panelSeasson1;
    public UIPanel panelSeasson2;
    public UIPanel panelSeasson3;
    public UIPanel panelButtons;
    public UIPanel panelNeedSeasson;
    public UIPanel panelGoRace;
    public UIPanel panelCredits;

    /// <summary>
    /// Shared by the credits and multiplayer views. It is enabled by their Open methods and
    /// disabled only by ClosePanelHeader.
    /// </summary>
    public BoxCollider buttonBack;

    public BoxCollider buttonQuit;
    public BoxCollider buttonQuitCancel;
    public BoxCollider buttonQuitSure;

    public BoxCollider buttonWebCytelio;
    public BoxCollider buttonWebIxberel;
    public BoxCollider buttonWebJallabex;

    public BoxCollider buttonCredits;
    public BoxCollider buttonGarage;
    public BoxCollider buttonGoRace;
    public BoxCollider buttonMultiplayer;

    /// <summary>
    /// Levels 1–8 belong to season 1, 9–16 to season 2 and 17–24 to season 3; each season's
    /// Open/Close pair toggles its own eight.
    /// </summary>
    public BoxCollider buttonLevel1;
    public BoxCollider buttonLevel2;
    public BoxCollider buttonLevel3;
    public BoxCollider buttonLevel4;
    public BoxCollider buttonLevel5;
    public BoxCollider buttonLevel6;
    public BoxCollider buttonLevel7;
    public BoxCollider buttonLevel8;
    public BoxCollider buttonLevel9;
    public BoxCollider buttonLevel10;
    public BoxCollider buttonLevel11;
    public BoxCollider buttonLevel12;
    public BoxCollider buttonLevel13;
    public BoxCollider buttonLevel14;
    public BoxCollider buttonLevel15;
    public BoxCollider buttonLevel16;
    public BoxCollider buttonLevel17;
    public BoxCollider buttonLevel18;
    public BoxCollider buttonLevel19;
    public BoxCollider buttonLevel20;
    public BoxCollider buttonLevel21;
    public BoxCollider buttonLevel22;
    public BoxCollider buttonLevel23;
    public BoxCollider buttonLevel24;

    public BoxCollider buttonClose;
    public BoxCollider buttonRace;

    /// <summary>
    /// The credits panel is reused for both the credits and the multiplayer view; these two labels
    /// decide which text it shows.
    /// </summary>
    public UILabel labelMultiplayer;
    public UILabel labelCredits;

    /// <summary>
    /// Unity runs this after the fields are set, so any field still unassigned here throws a
    /// NullReferenceException. It hides all three season panels and the need-season panel; every
    /// other panel keeps the state it has in the scene.
    /// </summary>
    public virtual void Start()
    {
        ClosePanelSeassons();
        ClosePanelNeedSeasson();
    }

	/// <summary>
	/// Disables both Back and Quit clicks. OpenPanelHeader restores only Quit, so Back returns only
	/// through OpenPanelCredits or OpenPanelMultiplayer.
	/// </summary>
	public virtual void ClosePanelHeader()
	{
		buttonBack.enabled = false;
		buttonQuit.enabled = false;
	}
	public virtual void OpenPanelHeader()
	{
		buttonQuit.enabled = true;
	}

	/// <summary>
	/// Closing a screen disables both its UIPanel and its buttons' colliders. A disabled collider
	/// is not hit by raycasts, so a hidden button cannot be clicked.
	/// </summary>
	public virtual void ClosePanelQuit()
	{
		panelQuit.enabled = false;

		buttonQuitCancel.enabled = false;
		buttonQuitSure.enabled = false;
	}
	public virtual void OpenPanelQuit()
	{
		panelQuit.enabled = true;

		buttonQuitCancel.enabled = true;
		buttonQuitSure.enabled = true;
	}

	public virtual void ClosePanelCredits()
	{
		panelCredits.enabled = false;

		buttonWebCytelio.enabled = false;
		buttonWebIxberel.enabled = false;
		buttonWebJallabex.enabled = false;
	}
	/// <summary>
	/// Also turns on Back and shows labelCredits in place of labelMultiplayer. ClosePanelCredits
	/// leaves Back and both labels as they are.
	/// </summary>
	public virtual void OpenPanelCredits()
	{
		panelCredits.enabled = true;

		buttonWebCytelio.enabled = true;
		buttonWebIxberel.enabled = true;
		buttonWebJallabex.enabled = true;
		buttonBack.enabled = true;
		labelMultiplayer.enabled = false;
		labelCredits.enabled = true;
	}

	/// <summary>
	/// Clears the same panel and web buttons as ClosePanelCredits, because both views share
	/// panelCredits.
	/// </summary>
	public virtual void ClosePanelMultiplayer()
	{
		panelCredits.enabled = false;

		buttonWebCytelio.enabled = false;
		buttonWebIxberel.enabled = false;
		buttonWebJallabex.enabled = false;
	}
	
	/// <summary>
	/// Opens the shared credits panel but keeps the three web buttons disabled and shows
	/// labelMultiplayer in place of labelCredits. Of the buttons this method touches, only Back is
	/// left clickable.
	/// </summary>
	public virtual void OpenPanelMultiplayer()
	{
		panelCredits.enabled = true;

		buttonWebCytelio.enabled = false;
		buttonWebIxberel.enabled = false;
		buttonWebJallabex.enabled = false;
		buttonBack.enabled = true;
		labelMultiplayer.enabled = true;
		labelCredits.enabled = false;
	}

	/// <summary>
	/// botonBack treats panelButtons.enabled as meaning the main button screen is up; there, Escape
	/// swaps this panel for the quit prompt.
	/// </summary>
	public virtual void ClosePanelButtons()
	{
		panelButtons.enabled = false;

		buttonCredits.enabled = false;
		buttonGarage.enabled = false;
		buttonMultiplayer.enabled = false;
		buttonGoRace.enabled = false;
	}
	public virtual void OpenPanelButtons()
	{
		panelButtons.enabled = true;

		buttonCredits.enabled = true;
		buttonGarage.enabled = true;
		buttonMultiplayer.enabled = true;
		buttonGoRace.enabled = true;
	}

	/// <summary>
	/// botonBack checks only panelSeasson1 to decide that the season screen is up. Opening Seasson2
	/// or Seasson3 on its own is therefore not seen as the season screen there.
	/// </summary>
	public virtual void ClosePanelSeasson1()
	{
		panelSeasson1.enabled = false;

		buttonLevel1.enabled = false;
		buttonLevel2.enabled = false;
		buttonLevel3.enabled = false;
		buttonLevel4.enabled = false;
		buttonLevel5.enabled = false;
		buttonLevel6.enabled = false;
		buttonLevel7.enabled = false;
		buttonLevel8.enabled = false;
	}
	public virtual void OpenPanelSeasson1()
	{
		panelSeasson1.enabled = true;

		buttonLevel1.enabled = true;
		buttonLevel2.enabled = true;
		buttonLevel3.enabled = true;
		buttonLevel4.enabled = true;
		buttonLevel5.enabled = true;
		buttonLevel6.enabled = true;
		buttonLevel7.enabled = true;
		buttonLevel8.enabled = true;
	}

	public virtual void ClosePanelSeasson2()
	{
		panelSeasson2.enabled = false;
		
		buttonLevel9.enabled = false;
		buttonLevel10.enabled = false;
		buttonLevel11.enabled = false;
		buttonLevel12.enabled = false;
		buttonLevel13.enabled = false;
		buttonLevel14.enabled = false;
		buttonLevel15.enabled = false;
		buttonLevel16.enabled = false;
	}
	public virtual void OpenPanelSeasson2()
	{
		panelSeasson2.enabled = true;
		
		buttonLevel9.enabled = true;
		buttonLevel10.enabled = true;
		buttonLevel11.enabled = true;
		buttonLevel12.enabled = true;
		buttonLevel13.enabled = true;
		buttonLevel14.enabled = true;
		buttonLevel15.enabled = true;
		buttonLevel16.enabled = true;
	}

	public virtual void ClosePanelSeasson3()
	{
		panelSeasson3.enabled = false;

		buttonLevel17.enabled = false;
		buttonLevel18.enabled = false;
		buttonLevel19.enabled = false;
		buttonLevel20.enabled = false;
		buttonLevel21.enabled = false;
		buttonLevel22.enabled = false;
		buttonLevel23.enabled = false;
		buttonLevel24.enabled = false;
	}
	public virtual void OpenPanelSeasson3()
	{
		panelSeasson3.enabled = true;

		buttonLevel17.enabled = true;
		buttonLevel18.enabled = true;
		buttonLevel19.enabled = true;
		buttonLevel20.enabled = true;
		buttonLevel21.enabled = true;
		buttonLevel22.enabled = true;
		buttonLevel23.enabled = true;
		buttonLevel24.enabled = true;
	}

	/// <summary>
	/// The order of these calls does not matter, since each one touches only its own panel and its
	/// own eight colliders.
	/// </summary>
	public virtual void ClosePanelSeassons()
	{
		ClosePanelSeasson1();
		ClosePanelSeasson2();
		ClosePanelSeasson3();
	}
	public virtual void OpenPanelSeassons()
	{
		OpenPanelSeasson1();
		OpenPanelSeasson2();
		OpenPanelSeasson3();
	}

	/// <summary>
	/// A single-button panel; botonBack leaves it by reopening all the season panels.
	/// </summary>
	public virtual void ClosePanelNeedSeasson()
	{
		panelNeedSeasson.enabled = false;
		
		buttonClose.enabled = false;
	}
	public virtual void OpenPanelNeedSeasson()
	{
		panelNeedSeasson.enabled = true;
		
		buttonClose.enabled = true;
	}

	/// <summary>
	/// botonBack closes this panel and reopens every season panel, so the season screen is where
	/// going back from here lands.
	/// </summary>
	public virtual void ClosePanelGoRace()
	{
		panelGoRace.enabled = false;
		
		buttonRace.enabled = false;
	}
	public virtual void OpenPanelGoRace()
	{
		panelGoRace.enabled = true;
		
		buttonRace.enabled = true;
	}

	/// <summary>
	/// Binds every field by exact scene object name and overwrites any inspector values.
	/// GameObject.Find returns null for a missing or inactive object, so GetComponent then throws a
	/// NullReferenceException. If the object exists but lacks the component, the field stays null,
	/// and the first Open/Close that touches it throws instead.
	/// </summary>
	public virtual void Main()
	{
		panelQuit = GameObject.Find("PanelQuit").GetComponent<UIPanel>();
		panelSeasson1 = GameObject.Find("PanelSeasson1").GetComponent<UIPanel>();
		panelSeasson2 = GameObject.Find("PanelSeasson2").GetComponent<UIPanel>();
		panelSeasson3 = GameObject.Find("PanelSeasson3").GetComponent<UIPanel>();
		panelButtons = GameObject.Find("PanelButtons").GetComponent<UIPanel>();
		panelNeedSeasson = GameObject.Find("PanelNeedSeasson").GetComponent<UIPanel>();
		panelGoRace = GameObject.Find("PanelGoRace").GetComponent<UIPanel>();
		panelCredits = GameObject.Find("PanelCredits").GetComponent<UIPanel>();

		buttonBack = GameObject.Find("ButtonBack").GetComponent<BoxCollider>();

		buttonQuit = GameObject.Find("ButtonQuit").GetComponent<BoxCollider>();
		buttonQuitCancel = GameObject.Find("ButtonQuitCancel").GetComponent<BoxCollider>();
		buttonQuitSure = GameObject.Find("ButtonQuitSure").GetComponent<BoxCollider>();

		buttonWebCytelio = GameObject.Find("ButtonWebCytelio").GetComponent<BoxCollider>();
		buttonWebIxberel = GameObject.Find("ButtonWebIxberel").GetComponent<BoxCollider>();
		buttonWebJallabex = GameObject.Find("ButtonWebJallabex").GetComponent<BoxCollider>();

		buttonCredits = GameObject.Find("ButtonCredits").GetComponent<BoxCollider>();
		buttonGarage = GameObject.Find("ButtonGarage").GetComponent<BoxCollider>();
		buttonGoRace = GameObject.Find("ButtonGoRace").GetComponent<BoxCollider>();
		buttonMultiplayer = GameObject.Find("ButtonMultiplayer").GetComponent<BoxCollider>();

		buttonLevel1 = GameObject.Find("ButtonLevel1").GetComponent<BoxCollider>();
		buttonLevel2 = GameObject.Find("ButtonLevel2").GetComponent<BoxCollider>();
		buttonLevel3 = GameObject.Find("ButtonLevel3").GetComponent<BoxCollider>();
		buttonLevel4 = GameObject.Find("ButtonLevel4").GetComponent<BoxCollider>();
		buttonLevel5 = GameObject.Find("ButtonLevel5").GetComponent<BoxCollider>();
		buttonLevel6 = GameObject.Find("ButtonLevel6").GetComponent<BoxCollider>();
		buttonLevel7 = GameObject.Find("ButtonLevel7").GetComponent<BoxCollider>();
		buttonLevel8 = GameObject.Find("ButtonLevel8").GetComponent<BoxCollider>();
		buttonLevel9 = GameObject.Find("ButtonLevel9").GetComponent<BoxCollider>();
		buttonLevel10 = GameObject.Find("ButtonLevel10").GetComponent<BoxCollider>();
		buttonLevel11 = GameObject.Find("ButtonLevel11").GetComponent<BoxCollider>();
		buttonLevel12 = GameObject.Find("ButtonLevel12").GetComponent<BoxCollider>();
		buttonLevel13 = GameObject.Find("ButtonLevel13").GetComponent<BoxCollider>();
		buttonLevel14 = GameObject.Find("ButtonLevel14").GetComponent<BoxCollider>();
		buttonLevel15 = GameObject.Find("ButtonLevel15").GetComponent<BoxCollider>();
		buttonLevel16 = GameObject.Find("ButtonLevel16").GetComponent<BoxCollider>();
		buttonLevel17 = GameObject.Find("ButtonLevel17").GetComponent<BoxCollider>();
		buttonLevel18 = GameObject.Find("ButtonLevel18").GetComponent<BoxCollider>();
		buttonLevel19 = GameObject.Find("ButtonLevel19").GetComponent<BoxCollider>();
		buttonLevel20 = GameObject.Find("ButtonLevel20").GetComponent<BoxCollider>();
		buttonLevel21 = GameObject.Find("ButtonLevel21").GetComponent<BoxCollider>();
		buttonLevel22 = GameObject.Find("ButtonLevel22").GetComponent<BoxCollider>();
		buttonLevel23 = GameObject.Find("ButtonLevel23").GetComponent<BoxCollider>();
		buttonLevel24 = GameObject.Find("ButtonLevel24").GetComponent<BoxCollider>();

		buttonClose = GameObject.Find("ButtonClose").GetComponent<BoxCollider>();
		buttonRace = GameObject.Find("ButtonRace").GetComponent<BoxCollider>();

		labelMultiplayer = GameObject.Find("LabelMultiplayerText").GetComponent<UILabel>();
		labelCredits = GameObject.Find("LabelCreditsText").GetComponent<UILabel>();
	}
}
