/*
 * Switches groups of UIPanel menu panels and their click colliders on and off in matched pairs, so
 * a hidden panel's buttons also stop taking input. Each Open/Close pair sets the same fields to
 * true or false, and Start uses four Close calls to begin with the not-enough-money, quit,
 * purchase-confirm and tuning groups hidden. Main fills every field by looking up scene objects by
 * exact name. It has to run while those objects are active and before any toggle method, unless
 * the fields are already wired in the Inspector. ClosePanel and OpenPanel also keep arrowsDisabled
 * in step with the two arrow colliders.
 */
using UnityEngine;

[System.Serializable]
/// <summary>
/// This component shows how to enable or disable the different panels
/// </summary>
public class PanelsManager : MonoBehaviour
{
	
	/// <summary>
	/// Main panel; its enabled state is only changed together with the left and right arrow
	/// colliders and the arrowsDisabled flag.
	/// </summary>
	public UIPanel panel ;
	public UIPanel panelCars ;
	public UIPanel panelNotEnough ;
	public UIPanel panelPrice ;
	public UIPanel panelPurchased ;
	public UIPanel panelSure ;
	public UIPanel panelQuit ;
	public UIPanel panelTunning ;
	/// <summary>
	/// Second panel of the tuning screen; OpenPanelTunning and ClosePanelTunning toggle it
	/// alongside panelTunning, so the two appear and vanish together.
	/// </summary>
	public UIPanel panelClipped ;
	public UIPanel panelItems ;
	public UIPanel panelStage1 ;
	public UIPanel panelStage2 ;
	public UIPanel panelStage3 ;
	public UIPanel panelSureTunning ;
	public UIPanel panelNotPistons ;
	public UIPanel panelNeedStage ;
	public UIPanel panelGetCoins ;
	public UIPanel panelWait ;
	public UIPanel panelSeasson1 ;
	public UIPanel panelSeasson2 ;
	public UIPanel panelSeasson3 ;
	public UIPanel panelGoRace ;
	public UIPanel panelCredits ;
	public UIPanel panelNetworking ;
	
	
	/// <summary>
	/// Turning a BoxCollider off makes physics raycasts pass through it, so the button stops
	/// reacting to touches while its panel is hidden, even though its GameObject stays active.
	/// </summary>
	public BoxCollider buttonArrowLeft ;
	public BoxCollider buttonArrowRight ;
	public BoxCollider buttonTunning;
	public BoxCollider buttonBack ;
	public BoxCollider buttonQuit ;
	
	public BoxCollider buttonCancelNotEnough ;
	public BoxCollider buttonGetNotEnough ;
	
	public BoxCollider buttonBuy ;
	public BoxCollider buttonBuyCancel ;
	public BoxCollider buttonBuySure ;
	
	public BoxCollider buttonQuitCancel ;
	public BoxCollider buttonQuitSure ;
	
	public BoxCollider buttonNitro;
	public BoxCollider buttonTurbo;
	public BoxCollider buttonEcu;
	public BoxCollider buttonCamshaft;
	public BoxCollider buttonExhaust;
	public BoxCollider buttonPistons;
	public BoxCollider buttonFlywheel;
	public BoxCollider buttonSuspension;
	public BoxCollider buttonSprings;
	public BoxCollider buttonBrakes;
	public BoxCollider buttonTires;
	public BoxCollider buttonTraction;
	public BoxCollider buttonShield;
	public BoxCollider buttonLighten;
	public BoxCollider buttonAbs;
	public BoxCollider buttonEsp;
	public BoxCollider buttonTc;
	/// <summary>
	/// Drag handler component rather than a collider, but it is switched in lockstep with the
	/// tuning panel by the two tuning methods.
	/// </summary>
	public UIDragPanelContents filtroCameraTunning;
	
	public BoxCollider buttonBuyStage1;
	public BoxCollider buttonBuyStage2;
	public BoxCollider buttonBuyStage3;
	public BoxCollider buttonBuyTunningSure;
	public BoxCollider buttonBuyTunningCancel;
	public BoxCollider buttonCloseNotPistons;
	public BoxCollider buttonGetPistons;
	public BoxCollider buttonCloseNeedStage;
	public BoxCollider buttonWebCytelio;
	public BoxCollider buttonWebIxberel;
	public BoxCollider buttonWebJallabex;
	/// <summary>
	/// Only ClosePanelStage2 changes this collider, and only to disabled; no Open method in this
	/// class turns it back on.
	/// </summary>
	public BoxCollider buttonON;
	public BoxCollider button4000coins;
	public BoxCollider button10000coins;
	public BoxCollider button17000coins;
	public BoxCollider button25000coins;
	public BoxCollider button50000coins;
	public BoxCollider button100000coins;
	public BoxCollider buttonCloseGetCoins;
	public BoxCollider buttonLevel1 ;
	public BoxCollider buttonLevel2 ;
	public BoxCollider buttonLevel3 ;
	public BoxCollider buttonLevel4 ;
	public BoxCollider buttonLevel5 ;
	public BoxCollider buttonLevel6 ;
	public BoxCollider buttonLevel7 ;
	public BoxCollider buttonLevel8 ;
	public BoxCollider buttonLevel9 ;
	public BoxCollider buttonLevel10 ;
	public BoxCollider buttonLevel11 ;
	public BoxCollider buttonLevel12 ;
	public BoxCollider buttonLevel13 ;
	public BoxCollider buttonLevel14 ;
	public BoxCollider buttonLevel15 ;
	public BoxCollider buttonLevel16 ;
	public BoxCollider buttonLevel17 ;
	public BoxCollider buttonLevel18 ;
	public BoxCollider buttonLevel19 ;
	public BoxCollider buttonLevel20 ;
	public BoxCollider buttonLevel21 ;
	public BoxCollider buttonLevel22 ;
	public BoxCollider buttonLevel23 ;
	public BoxCollider buttonLevel24 ;
	public BoxCollider buttonUnlockAllLevels ;
	
	public BoxCollider buttonRace;
	
	/// <summary>
	/// Unlike the collider fields, these are whole GameObjects switched with SetActive, which also
	/// deactivates all their children.
	/// </summary>
	public GameObject botonBuyCar ;
	public GameObject botonGoRaceCar;
	
	/// <summary>
	/// Mirrors the arrow colliders: ClosePanel sets it true and OpenPanel sets it false, so other
	/// code can tell whether the arrows are off without reading the colliders.
	/// </summary>
	public bool arrowsDisabled = false ;
	
	/// <summary>
	/// Runs once before the first frame and puts these four overlays in their hidden state,
	/// whatever state the scene was saved with. Each close dereferences its fields with no null
	/// checks, so they must already be assigned, in the Inspector or by Main, or Start fails with a
	/// null reference.
	/// </summary>
	public 	void  Start ()
	{
		//Desactivo el panel de no tienes dinero suficiente
		ClosePanelNotEnough();
		//Desactivo el panel de quieres salirs del garage?
		ClosePanelQuit();
		//Desactivo el panel de quieres comprar el coche/mejora
		ClosePanelSure();
		//DEsactivo el panel de tuning
		ClosePanelTunning();
	}
	
	/// <summary>
	/// Hides the main panel and disables both arrows so they cannot be clicked while it is down;
	/// the flag is set last to match.
	/// </summary>
	public virtual void  ClosePanel ()
	{
		panel.enabled = false ;
		buttonArrowLeft.enabled = false ;
		buttonArrowRight.enabled = false ;
		arrowsDisabled = true ;
	}
	/// <summary>
	/// Reverse of ClosePanel: the panel and both arrows come back on and arrowsDisabled is cleared,
	/// whatever state they were left in.
	/// </summary>
	public virtual void  OpenPanel ()
	{
		panel.enabled = true ;
		buttonArrowLeft.enabled = true ;
		buttonArrowRight.enabled = true ;
		arrowsDisabled = false ;
	}
	
	/// <summary>
	/// The tuning entry collider is tied to the cars panel, so it is clickable only while that
	/// panel is shown. OpenPanelTunning is separate and does not check this.
	/// </summary>
	public virtual void  ClosePanelCars ()
	{
		panelCars.enabled = false ;
		buttonTunning.enabled = false ;//Desactivo el boton de tunning.
	}
	public virtual void  OpenPanelCars ()
	{
		panelCars.enabled = true ;
		buttonTunning.enabled = true ;//Activo el boton de tunning.
	}
	
	/// <summary>
	/// The header has no panel field; only the back and quit colliders are toggled.
	/// </summary>
	public virtual void  ClosePanelHeader ()
	{
		buttonBack.enabled = false ;
		buttonQuit.enabled = false ;
	}
	public virtual void  OpenPanelHeader ()
	{
		buttonBack.enabled = true ;
		buttonQuit.enabled = true ;
	}
	
	//Metodos de controlar el panel de los creditos.
	public virtual void  ClosePanelCredits ()
	{
		// The panel and all three web colliders switch together, and OpenPanelCredits reverses
		// exactly these four fields.
		panelCredits.enabled = false ;
		buttonWebCytelio.enabled = false ;
		buttonWebIxberel.enabled = false ;
		buttonWebJallabex.enabled = false ;
	}
	
	public virtual void  OpenPanelCredits ()
	{
		panelCredits.enabled = true ;
		buttonWebCytelio.enabled = true ;
		buttonWebIxberel.enabled = true ;
		buttonWebJallabex.enabled = true ;
	}
	
	/// <summary>
	/// Close and open set the same three fields to fixed values, so calling either twice in a row
	/// is harmless; the second call just re-sets them.
	/// </summary>
	public virtual void  ClosePanelNotEnough ()
	{
		panelNotEnough.enabled = false ;
		buttonCancelNotEnough.enabled = false ;
		buttonGetNotEnough.enabled = false ;
	}
	public virtual void  OpenPanelNotEnough ()
	{
		panelNotEnough.enabled = true ;
		buttonCancelNotEnough.enabled = true ;
		buttonGetNotEnough.enabled = true ;
	}
	
	/// <summary>
	/// Only the cancel and confirm colliders follow this panel; buttonBuy is left alone by every
	/// method in this class.
	/// </summary>
	public virtual void  ClosePanelSure ()
	{
		panelSure.enabled = false ;
		buttonBuyCancel.enabled = false ;
		buttonBuySure.enabled = false ;
	}
	public virtual void  OpenPanelSure ()
	{
		panelSure.enabled = true ;
		buttonBuyCancel.enabled = true ;
		buttonBuySure.enabled = true ;
	}
	
	public virtual void  ClosePanelQuit ()
	{
		panelQuit.enabled = false ;
		buttonQuitCancel.enabled = false ;
		buttonQuitSure.enabled = false ;
	}
	public virtual void  OpenPanelQuit ()
	{
		panelQuit.enabled = true ;
		buttonQuitCancel.enabled = true ;
		buttonQuitSure.enabled = true ;
	}
	
	/// <summary>
	/// The price and purchased panels have no colliders here. Only the panel component is switched,
	/// so colliders under them keep whatever state they had.
	/// </summary>
	public virtual void  ClosePanelPrice ()
	{
		panelPrice.enabled = false ;
	}
	
	public virtual void  OpenPanelPrice ()
	{
		panelPrice.enabled = true;
	}
	
	
	public virtual void  ClosePanelPurchased ()
	{
		panelPurchased.enabled = false;
	}
	
	public virtual void  OpenPanelPurchased ()
	{
		panelPurchased.enabled = true ;
	}
	
	/// <summary>
	/// Enables the drag handler first, then both tuning panels and all seventeen part buttons.
	/// ClosePanelTunning clears exactly the same set, so a new part button must be added to both
	/// methods and to Main.
	/// </summary>
	public virtual void  OpenPanelTunning ()
	{
		//Enciendo el filtro de camara
		filtroCameraTunning.enabled = true ;
		panelTunning.enabled = true ;
		panelClipped.enabled = true ;
		buttonNitro.enabled = true ;
		buttonTurbo.enabled = true ;
		buttonEcu.enabled = true ;
		buttonCamshaft.enabled = true ;
		buttonExhaust.enabled = true ;
		buttonPistons.enabled = true ;
		buttonFlywheel.enabled = true ;
		buttonSuspension.enabled = true ;
		buttonSprings.enabled = true ;
		buttonBrakes.enabled = true ;
		buttonTires.enabled = true ;
		buttonTraction.enabled = true ;
		buttonShield.enabled = true ;
		buttonLighten.enabled = true ;
		buttonAbs.enabled = true ;
		buttonEsp.enabled = true ;
		buttonTc.enabled = true ;
	}
	
	public virtual void  ClosePanelTunning ()
	{
		//Desactivo el filtro de camara
		filtroCameraTunning.enabled = false ;
		panelTunning.enabled = false ;
		panelClipped.enabled = false ;
		buttonNitro.enabled = false ;
		buttonTurbo.enabled = false ;
		buttonEcu.enabled = false ;
		buttonCamshaft.enabled = false ;
		buttonExhaust.enabled = false ;
		buttonPistons.enabled = false ;
		buttonFlywheel.enabled = false ;
		buttonSuspension.enabled = false ;
		buttonSprings.enabled = false ;
		buttonBrakes.enabled = false ;
		buttonTires.enabled = false ;
		buttonTraction.enabled = false ;
		buttonShield.enabled = false ;
		buttonLighten.enabled = false ;
		buttonAbs.enabled = false ;
		buttonEsp.enabled = false ;
		buttonTc.enabled = false ;
	}
	
	/// <summary>
	/// Items panel only; no colliders follow it.
	/// </summary>
	public virtual void  OpenPanelItems ()
	{
		panelItems.enabled = true ;
	}
	public virtual void  ClosePanelItems ()
	{
		panelItems.enabled = false ;
	}
	
	/// <summary>
	/// Each stage panel pairs with one buy collider. Stage 2 differs only in its close method.
	/// </summary>
	public virtual void  OpenPanelStage1 ()
	{
		panelStage1.enabled = true ;
		buttonBuyStage1.enabled = true ;
	}
	
	public virtual void  ClosePanelStage1 ()
	{
		panelStage1.enabled = false ;
		buttonBuyStage1.enabled = false ;
	}
	
	public virtual void  OpenPanelStage2 ()
	{
		panelStage2.enabled = true ;
		buttonBuyStage2.enabled = true ;
	}
	
	public virtual void  ClosePanelStage2 ()
	{
		panelStage2.enabled = false ;
		buttonBuyStage2.enabled = false ;
		// Extra step only in stage 2's close. OpenPanelStage2 does not restore buttonON, so after
		// a close then open it stays disabled as far as this class is concerned.
		buttonON.enabled = false ;
	}
	
	public virtual void  OpenPanelStage3 ()
	{
		panelStage3.enabled = true ;
		buttonBuyStage3.enabled = true ;
	}
	
	public virtual void  ClosePanelStage3 ()
	{
		panelStage3.enabled = false ;
		buttonBuyStage3.enabled = false ;
	}
	
	/// <summary>
	/// Confirmation for tuning purchases, separate from panelSure. Neither method closes the other,
	/// so both confirmations can be open at once.
	/// </summary>
	public virtual void  OpenPanelSureTunning ()
	{
		panelSureTunning.enabled = true ;
		buttonBuyTunningSure.enabled = true ;
		buttonBuyTunningCancel.enabled = true ;
	}
	
	public virtual void  ClosePanelSureTunning ()
	{
		panelSureTunning.enabled = false ;
		buttonBuyTunningSure.enabled = false ;
		buttonBuyTunningCancel.enabled = false ;
	}
	
	/// <summary>
	/// The close and get colliders both come up with the panel and go down with it.
	/// </summary>
	public virtual void  OpenPanelNotPistons ()
	{
		panelNotPistons.enabled = true ;
		buttonCloseNotPistons.enabled = true ;
		buttonGetPistons.enabled = true ;
	}
	
	public virtual void  ClosePanelNotPistons ()
	{
		panelNotPistons.enabled = false ;
		buttonCloseNotPistons.enabled = false ;
		buttonGetPistons.enabled = false ;
	}
	
	/// <summary>
	/// This panel has just one close collider to switch with it.
	/// </summary>
	public virtual void  OpenPanelNeedStage ()
	{
		panelNeedStage.enabled = true ;
		buttonCloseNeedStage.enabled = true ;
	}
	
	public virtual void  ClosePanelNeedStage ()
	{
		panelNeedStage.enabled = false ;
		buttonCloseNeedStage.enabled = false ;
	}
	
	/// <summary>
	/// Hides the coin panel, all six pack buttons and the close button; OpenPanelGetCoins mirrors
	/// this field for field.
	/// </summary>
	public virtual void  ClosePanelGetCoins ()
	{
		panelGetCoins.enabled = false ;
		button4000coins.enabled = false ;
		button10000coins.enabled = false ;
		button17000coins.enabled = false ;
		button25000coins.enabled = false ;
		button50000coins.enabled = false ;
		button100000coins.enabled = false ;
		buttonCloseGetCoins.enabled = false ;
	}
	
	public virtual void  OpenPanelGetCoins ()
	{
		panelGetCoins.enabled = true ;
		button4000coins.enabled = true ;
		button10000coins.enabled = true ;
		button17000coins.enabled = true ;
		button25000coins.enabled = true ;
		button50000coins.enabled = true ;
		button100000coins.enabled = true ;
		buttonCloseGetCoins.enabled = true ;
	}
	
	/// <summary>
	/// Season 1 owns level buttons 1 to 8, season 2 owns 9 to 16 and season 3 owns 17 to 24; each
	/// close disables its panel and its eight buttons.
	/// </summary>
	public virtual void  ClosePanelSeasson1 ()
	{
		panelSeasson1.enabled = false ;
		buttonLevel1.enabled = false ;
		buttonLevel2.enabled = false ;
		buttonLevel3.enabled = false ;
		buttonLevel4.enabled = false ;
		buttonLevel5.enabled = false ;
		buttonLevel6.enabled = false ;
		buttonLevel7.enabled = false ;
		buttonLevel8.enabled = false ;
	}
	
	/// <summary>
	/// Re-enables only the panel, not buttonLevel1 to buttonLevel8. After ClosePanelSeasson1 then
	/// this call, the panel shows but its level buttons stay unclickable. Seasons 2 and 3 follow
	/// the same pattern.
	/// </summary>
	public virtual void  OpenPanelSeasson1 ()
	{
		panelSeasson1.enabled = true ;
	}
	
	public virtual void  ClosePanelSeasson2 ()
	{
		panelSeasson2.enabled = false ;
		buttonLevel9.enabled = false ;
		buttonLevel10.enabled = false ;
		buttonLevel11.enabled = false ;
		buttonLevel12.enabled = false ;
		buttonLevel13.enabled = false ;
		buttonLevel14.enabled = false ;
		buttonLevel15.enabled = false ;
		buttonLevel16.enabled = false ;
	}
	
	public virtual void  OpenPanelSeasson2 ()
	{
		panelSeasson2.enabled = true ;
	}
	
	public virtual void  ClosePanelSeasson3 ()
	{
		panelSeasson3.enabled = false ;
		buttonLevel17.enabled = false ;
		buttonLevel18.enabled = false ;
		buttonLevel19.enabled = false ;
		buttonLevel20.enabled = false ;
		buttonLevel21.enabled = false ;
		buttonLevel22.enabled = false ;
		buttonLevel23.enabled = false ;
		buttonLevel24.enabled = false ;
	}
	
	public virtual void  OpenPanelSeasson3 ()
	{
		panelSeasson3.enabled = true ;
	}
	
	
	/// <summary>
	/// Closes all three season groups, 24 level buttons in total, then the unlock-all collider.
	/// </summary>
	public virtual void  ClosePanelSeassons ()
	{
		ClosePanelSeasson1() ;
		ClosePanelSeasson2() ;
		ClosePanelSeasson3() ;
		buttonUnlockAllLevels.enabled = false ;
	}
	
	/// <summary>
	/// Turns on the three season panels and the unlock-all collider. Because it goes through the
	/// per-season Open methods, all 24 level buttons stay as they were.
	/// </summary>
	public virtual void  OpenPanelSeassons ()
	{
		OpenPanelSeasson1() ;
		OpenPanelSeasson2() ;
		OpenPanelSeasson3() ;
		buttonUnlockAllLevels.enabled = true ;
	}
	
	/// <summary>
	/// The race panel and its single race collider switch together.
	/// </summary>
	public virtual void  ClosePanelGoRace ()
	{
		panelGoRace.enabled = false ;
		buttonRace.enabled = false ;
	}
	
	public virtual void  OpenPanelGoRace ()
	{
		panelGoRace.enabled = true ;
		buttonRace.enabled = true ;
	}
	
	//Para controlar el boton de buy car
	public void  CloseBotonBuyCar ()
	{
		// An inactive object is not found by GameObject.Find. If Main runs after this call, its
		// lookup of this button returns null.
		botonBuyCar.SetActive(false);
	}
	public void  OpenBotonBuyCar ()
	{
		botonBuyCar.SetActive(true);
	}
	
	//Para controlar el boton de go race
	public void  CloseBotonGoRaceCar ()
	{
		// Same rule as the buy car button: once deactivated here, Main can no longer find it by
		// name.
		botonGoRaceCar.SetActive(false);
	}
	public void  OpenBotonGoRaceCar ()
	{
		botonGoRaceCar.SetActive(true);
	}

	//Para controlar el panel de networking
	public virtual void  ClosePanelNetworking ()
	{
		// The networking panel has no collider fields; only its panel component is switched.
		panelNetworking.enabled = false ;
	}
	
	public virtual void  OpenPanelNetworking ()
	{
		panelNetworking.enabled = true ;
	}

	/// <summary>
	/// Re-binds every field by scene object name and overwrites anything set in the Inspector.
	/// GameObject.Find only sees active objects and returns null otherwise, so a missing, renamed
	/// or inactive object makes the following GetComponent call throw. Objects whose components are
	/// merely disabled are still found.
	/// </summary>
	public virtual void Main () {
		// The GetComponent(Type) result is cast to the field type. If the object exists but lacks
		// the component, the field ends up null, and the failure only shows later when a toggle
		// method uses it.
		panel = (UIPanel)GameObject.Find("Panel").GetComponent(typeof(UIPanel));
		panelCars = (UIPanel)GameObject.Find("PanelCars").GetComponent(typeof(UIPanel));
		panelNotEnough = (UIPanel)GameObject.Find("PanelNotEnough").GetComponent(typeof(UIPanel));
		panelPrice = (UIPanel)GameObject.Find("PanelPrice").GetComponent(typeof(UIPanel));
		panelPurchased = (UIPanel)GameObject.Find("PanelPurchased").GetComponent(typeof(UIPanel));
		panelSure = (UIPanel)GameObject.Find("PanelSure").GetComponent(typeof(UIPanel));
		panelQuit = (UIPanel)GameObject.Find("PanelQuit").GetComponent(typeof(UIPanel));
		panelTunning = (UIPanel)GameObject.Find("PanelTunning").GetComponent(typeof(UIPanel));
		panelClipped = (UIPanel)GameObject.Find("PanelClipped").GetComponent(typeof(UIPanel));
		panelItems = (UIPanel)GameObject.Find("PanelItems").GetComponent(typeof(UIPanel));
		panelStage1 = (UIPanel)GameObject.Find("PanelStage1").GetComponent(typeof(UIPanel));
		panelStage2 = (UIPanel)GameObject.Find("PanelStage2").GetComponent(typeof(UIPanel));
		panelStage3 = (UIPanel)GameObject.Find("PanelStage3").GetComponent(typeof(UIPanel));
		panelSureTunning = (UIPanel)GameObject.Find("PanelSureTunning").GetComponent(typeof(UIPanel));
		panelNotPistons = (UIPanel)GameObject.Find("PanelNotPistons").GetComponent(typeof(UIPanel));
		panelNeedStage = (UIPanel)GameObject.Find("PanelNeedStage").GetComponent(typeof(UIPanel));
		panelGetCoins = (UIPanel)GameObject.Find("PanelGetCoins").GetComponent(typeof(UIPanel));
		panelWait = (UIPanel)GameObject.Find("PanelWait").GetComponent(typeof(UIPanel));
		panelSeasson1 = (UIPanel)GameObject.Find("PanelSeasson1").GetComponent(typeof(UIPanel));
		panelSeasson2 = (UIPanel)GameObject.Find("PanelSeasson2").GetComponent(typeof(UIPanel));
		panelSeasson3 = (UIPanel)GameObject.Find("PanelSeasson3").GetComponent(typeof(UIPanel));
		panelGoRace = (UIPanel)GameObject.Find("PanelGoRace").GetComponent(typeof(UIPanel));
		panelCredits = (UIPanel)GameObject.Find("PanelCredits").GetComponent(typeof(UIPanel));
		panelNetworking = (UIPanel)GameObject.Find("PanelNetworking").GetComponent(typeof(UIPanel));
		buttonArrowLeft = (BoxCollider)GameObject.Find("ButtonArrowLeft").GetComponent(typeof(BoxCollider));
		buttonArrowRight = (BoxCollider)GameObject.Find("ButtonArrowRight").GetComponent(typeof(BoxCollider));
		buttonTunning = (BoxCollider)GameObject.Find("ButtonTunning").GetComponent(typeof(BoxCollider));
		buttonBack = (BoxCollider)GameObject.Find("ButtonBack").GetComponent(typeof(BoxCollider));
		buttonQuit = (BoxCollider)GameObject.Find("ButtonQuit").GetComponent(typeof(BoxCollider));
		buttonCancelNotEnough = (BoxCollider)GameObject.Find("ButtonCancelNotEnough").GetComponent(typeof(BoxCollider));
		buttonGetNotEnough = (BoxCollider)GameObject.Find("ButtonGetNotEnough").GetComponent(typeof(BoxCollider));
		buttonBuy = (BoxCollider)GameObject.Find("ButtonBuy").GetComponent(typeof(BoxCollider));
		buttonBuyCancel = (BoxCollider)GameObject.Find("ButtonBuyCancel").GetComponent(typeof(BoxCollider));
		buttonBuySure = (BoxCollider)GameObject.Find("ButtonBuySure").GetComponent(typeof(BoxCollider));
		buttonQuitCancel = (BoxCollider)GameObject.Find("ButtonQuitCancel").GetComponent(typeof(BoxCollider));
		buttonQuitSure = (BoxCollider)GameObject.Find("ButtonQuitSure").GetComponent(typeof(BoxCollider));
		// Tuning part buttons are looked up under prefixed object names, and each name must match
		// the scene exactly, prefix included.
		buttonNitro = (BoxCollider)GameObject.Find("1Nitro").GetComponent(typeof(BoxCollider));
		buttonTurbo = (BoxCollider)GameObject.Find("2Turbo").GetComponent(typeof(BoxCollider));
		buttonEcu = (BoxCollider)GameObject.Find("3ECU").GetComponent(typeof(BoxCollider));
		buttonCamshaft = (BoxCollider)GameObject.Find("4Camshaft").GetComponent(typeof(BoxCollider));
		buttonExhaust = (BoxCollider)GameObject.Find("5Exhaust").GetComponent(typeof(BoxCollider));
		buttonPistons = (BoxCollider)GameObject.Find("6Pistons").GetComponent(typeof(BoxCollider));
		buttonFlywheel = (BoxCollider)GameObject.Find("7Flywheel").GetComponent(typeof(BoxCollider));
		buttonSuspension = (BoxCollider)GameObject.Find("8Suspension").GetComponent(typeof(BoxCollider));
		buttonSprings = (BoxCollider)GameObject.Find("90Springs").GetComponent(typeof(BoxCollider));
		buttonBrakes = (BoxCollider)GameObject.Find("91Brakes").GetComponent(typeof(BoxCollider));
		buttonTires = (BoxCollider)GameObject.Find("92Tires").GetComponent(typeof(BoxCollider));
		buttonTraction = (BoxCollider)GameObject.Find("93Traction").GetComponent(typeof(BoxCollider));
		buttonShield = (BoxCollider)GameObject.Find("94Shield").GetComponent(typeof(BoxCollider));
		buttonLighten = (BoxCollider)GameObject.Find("95Lighten").GetComponent(typeof(BoxCollider));
		buttonAbs = (BoxCollider)GameObject.Find("96ABS").GetComponent(typeof(BoxCollider));
		buttonEsp = (BoxCollider)GameObject.Find("97ESP").GetComponent(typeof(BoxCollider));
		buttonTc = (BoxCollider)GameObject.Find("98TC").GetComponent(typeof(BoxCollider));
		// Looked up as a UIDragPanelContents rather than a BoxCollider, to match its field type.
		filtroCameraTunning = (UIDragPanelContents)GameObject.Find("FiltroCameraTunning").GetComponent(typeof(UIDragPanelContents));
		buttonBuyStage1 = (BoxCollider)GameObject.Find("ButtonBuyStage1").GetComponent(typeof(BoxCollider));
		buttonBuyStage2 = (BoxCollider)GameObject.Find("ButtonBuyStage2").GetComponent(typeof(BoxCollider));
		buttonBuyStage3 = (BoxCollider)GameObject.Find("ButtonBuyStage3").GetComponent(typeof(BoxCollider));
		buttonBuyTunningSure = (BoxCollider)GameObject.Find("ButtonBuyTunningSure").GetComponent(typeof(BoxCollider));
		buttonBuyTunningCancel = (BoxCollider)GameObject.Find("ButtonBuyTunningCancel").GetComponent(typeof(BoxCollider));
		buttonCloseNotPistons = (BoxCollider)GameObject.Find("ButtonCloseNotPistons").GetComponent(typeof(BoxCollider));
		buttonGetPistons = (BoxCollider)GameObject.Find("ButtonGetPistons").GetComponent(typeof(BoxCollider));
		buttonCloseNeedStage = (BoxCollider)GameObject.Find("ButtonCloseNeedStage").GetComponent(typeof(BoxCollider));
		buttonWebCytelio = (BoxCollider)GameObject.Find("ButtonWebCytelio").GetComponent(typeof(BoxCollider));
		buttonWebIxberel = (BoxCollider)GameObject.Find("ButtonWebIxberel").GetComponent(typeof(BoxCollider));
		buttonWebJallabex = (BoxCollider)GameObject.Find("ButtonWebJallabex").GetComponent(typeof(BoxCollider));
		buttonON = (BoxCollider)GameObject.Find("ButtonON").GetComponent(typeof(BoxCollider));
		button4000coins = (BoxCollider)GameObject.Find("Button4000coins").GetComponent(typeof(BoxCollider));
		button10000coins = (BoxCollider)GameObject.Find("Button10000coins").GetComponent(typeof(BoxCollider));
		button17000coins = (BoxCollider)GameObject.Find("Button17000coins").GetComponent(typeof(BoxCollider));
		button25000coins = (BoxCollider)GameObject.Find("Button25000coins").GetComponent(typeof(BoxCollider));
		button50000coins = (BoxCollider)GameObject.Find("Button50000coins").GetComponent(typeof(BoxCollider));
		button100000coins = (BoxCollider)GameObject.Find("Button100000coins").GetComponent(typeof(BoxCollider));
		buttonCloseGetCoins = (BoxCollider)GameObject.Find("ButtonCloseGetCoins").GetComponent(typeof(BoxCollider));
		// Level buttons are looked up one by one, 1 through 24, in the same order as the three
		// season groups that use them.
		buttonLevel1 = (BoxCollider)GameObject.Find("ButtonLevel1").GetComponent(typeof(BoxCollider));
		buttonLevel2 = (BoxCollider)GameObject.Find("ButtonLevel2").GetComponent(typeof(BoxCollider));
		buttonLevel3 = (BoxCollider)GameObject.Find("ButtonLevel3").GetComponent(typeof(BoxCollider));
		buttonLevel4 = (BoxCollider)GameObject.Find("ButtonLevel4").GetComponent(typeof(BoxCollider));
		buttonLevel5 = (BoxCollider)GameObject.Find("ButtonLevel5").GetComponent(typeof(BoxCollider));
		buttonLevel6 = (BoxCollider)GameObject.Find("ButtonLevel6").GetComponent(typeof(BoxCollider));
		buttonLevel7 = (BoxCollider)GameObject.Find("ButtonLevel7").GetComponent(typeof(BoxCollider));
		buttonLevel8 = (BoxCollider)GameObject.Find("ButtonLevel8").GetComponent(typeof(BoxCollider));
		buttonLevel9 = (BoxCollider)GameObject.Find("ButtonLevel9").GetComponent(typeof(BoxCollider));
		buttonLevel10 = (BoxCollider)GameObject.Find("ButtonLevel10").GetComponent(typeof(BoxCollider));
		buttonLevel11 = (BoxCollider)GameObject.Find("ButtonLevel11").GetComponent(typeof(BoxCollider));
		buttonLevel12 = (BoxCollider)GameObject.Find("ButtonLevel12").GetComponent(typeof(BoxCollider));
		buttonLevel13 = (BoxCollider)GameObject.Find("ButtonLevel13").GetComponent(typeof(BoxCollider));
		buttonLevel14 = (BoxCollider)GameObject.Find("ButtonLevel14").GetComponent(typeof(BoxCollider));
		buttonLevel15 = (BoxCollider)GameObject.Find("ButtonLevel15").GetComponent(typeof(BoxCollider));
		buttonLevel16 = (BoxCollider)GameObject.Find("ButtonLevel16").GetComponent(typeof(BoxCollider));
		buttonLevel17 = (BoxCollider)GameObject.Find("ButtonLevel17").GetComponent(typeof(BoxCollider));
		buttonLevel18 = (BoxCollider)GameObject.Find("ButtonLevel18").GetComponent(typeof(BoxCollider));
		buttonLevel19 = (BoxCollider)GameObject.Find("ButtonLevel19").GetComponent(typeof(BoxCollider));
		buttonLevel20 = (BoxCollider)GameObject.Find("ButtonLevel20").GetComponent(typeof(BoxCollider));
		buttonLevel21 = (BoxCollider)GameObject.Find("ButtonLevel21").GetComponent(typeof(BoxCollider));
		buttonLevel22 = (BoxCollider)GameObject.Find("ButtonLevel22").GetComponent(typeof(BoxCollider));
		buttonLevel23 = (BoxCollider)GameObject.Find("ButtonLevel23").GetComponent(typeof(BoxCollider));
		buttonLevel24 = (BoxCollider)GameObject.Find("ButtonLevel24").GetComponent(typeof(BoxCollider));
		buttonUnlockAllLevels = (BoxCollider)GameObject.Find("ButtonUnlockAllLevels").GetComponent(typeof(BoxCollider));
		buttonRace = (BoxCollider)GameObject.Find("ButtonRace").GetComponent(typeof(BoxCollider));
		// Kept as GameObjects to match the SetActive calls in the Boton methods. Both must still
		// be active at this point, or Find returns null.
		botonBuyCar = GameObject.Find("BotonBuyCar");
		botonGoRaceCar = GameObject.Find("BotonGoRaceCar");
	}
}
