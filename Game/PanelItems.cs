/*
 * Fills one tuning screen with the part picked in item and the saved stage counters in carsData,
 * and sets which buy buttons can be used. Main fills the widget references by scene object name
 * and copies the car name from the camera. Start then calls Refresh once. Each Refresh branch
 * turns every price block on and restores the default layout, writes the part's texts and prices,
 * and opens stage panels through panelsManager. It then sets stageID, cost and the lock string on
 * each BotonBuyTunning button and the item name on the confirm button. Last, it hides the stages
 * that the counter marks as bought, and for installed driving aids it shows and sets up the ON/OFF
 * switch.
 */
using System;
using UnityEngine;

/// <summary>
/// Drives the tuning screen for one part: descriptions, gains, stage prices and install status, and
/// which buy buttons are locked.
/// </summary>
[Serializable]
public class PanelItems : MonoBehaviour
{
	/// <summary>
	/// status1 to status3 hold the install text under each stage ("Not installed", "Installed" or
	/// "Upgraded"); single-stage parts write only status2.
	/// </summary>
	public UILabel status1;

	public UILabel status2;

	public UILabel status3;

	/// <summary>
	/// statusLogo1 to statusLogo3 show the matching mark for each stage: Refresh sets "okV" for a
	/// bought stage and "cancelX" for one that isn't.
	/// </summary>
	public UISprite statusLogo1;

	public UISprite statusLogo2;

	public UISprite statusLogo3;

	/// <summary>
	/// Main fills this from the same scene object, "LabelDescription", that labelDescription comes
	/// from; Refresh writes its text through labelDescription.
	/// </summary>
	public UILabel description;

	/// <summary>
	/// Refresh sets this sprite's name to the part's upper-case picture name, such as "NITRO" or
	/// "TC".
	/// </summary>
	public UISprite spriteItem;

	/// <summary>
	/// Refresh compares this key with ==, which is case sensitive, so "Nitro" matches no branch and
	/// leaves the previous part's screen in place.
	/// </summary>
	public string item;

	/// <summary>
	/// The two stage panel anchors switch between the three-stage positions set in
	/// RefreshImprovement and the centred two-stage positions set by the camshaft, brakes and tires
	/// branches.
	/// </summary>
	public UIAnchor panelStage1Anchor;

	public UIAnchor panelStage2Anchor;

	/// <summary>
	/// Only brakes and tires move this anchor; every other branch keeps the position
	/// RefreshImprovement gives it.
	/// </summary>
	public UIAnchor labelImprovement2Anchor;

	public UILabel labelDescription;

	/// <summary>
	/// labelImprovement1 to labelImprovement3 show a gain under each stage; turbo, exhaust and
	/// camshaft write per-stage gains, and the other parts write one line into labelImprovement2.
	/// </summary>
	public UILabel labelImprovement1;

	public UILabel labelImprovement2;

	public UILabel labelImprovement3;

	/// <summary>
	/// labelTitulo1 to labelTitulo3 are the stage names; a branch that uses fewer stages leaves the
	/// unused titles as the previous part left them.
	/// </summary>
	public UILabel labelTitulo1;

	public UILabel labelTitulo2;

	public UILabel labelTitulo3;

	/// <summary>
	/// labelCost1 to labelCost3 show the price as text; each branch writes the same int field here
	/// that it gives the matching button as cost, so the shown and charged prices agree.
	/// </summary>
	public UILabel labelCost1;

	public UILabel labelCost2;

	public UILabel labelCost3;

	/// <summary>
	/// Read only in Main, to copy the selected car name into selectedCar.
	/// </summary>
	public SelectCarCamera selectCarCamera;

	/// <summary>
	/// Refresh only calls OpenPanelStage1 to OpenPanelStage3 on this object; no branch here closes
	/// a panel.
	/// </summary>
	public PanelsManager panelsManager;

	/// <summary>
	/// One int counter per part is read here: 0 to 3 for three-stage parts, 0 to 2 for two-stage
	/// parts, 0 or 1 for single parts, and 0 to 2 for the on/off driving aids.
	/// </summary>
	public CarsData carsData;

	/// <summary>
	/// Receives a capitalised part name in each branch, which sometimes differs from the screen
	/// key, as "Chip" for "ecu" or "Lightening" for "lighten".
	/// </summary>
	public BotonBuyConfirmTunning botonbuyConfirmTunning;

	/// <summary>
	/// Refresh copies this name to all three buy buttons on every call and to the ON/OFF switch
	/// when a driving aid is installed.
	/// </summary>
	public string selectedCar;

	/// <summary>
	/// Stage prices set in the Inspector: three per three-stage part, two per two-stage part and
	/// one per single part; Refresh turns them into label text with ToString and passes them to the
	/// buttons as cost.
	/// </summary>
	public int nitroStage1Price;

	public int nitroStage2Price;

	public int nitroStage3Price;

	public int turboStage1Price;

	public int turboStage2Price;

	public int turboStage3Price;

	public int pistonsStage1Price;

	public int flywheelStage1Price;

	public int exhaustStage1Price;

	public int exhaustStage2Price;

	public int exhaustStage3Price;

	public int ecuStage1Price;

	public int tiresStage1Price;

	public int tiresStage2Price;

	public int shieldStage1Price;

	public int shieldStage2Price;

	public int shieldStage3Price;

	public int tractionStage1Price;

	public int lighteningStage1Price;

	public int lighteningStage2Price;

	public int lighteningStage3Price;

	/// <summary>
	/// suspensionHeightStage1Price and supensionStiffnessStage1Price are each the single price for
	/// a switch part, charged the same whichever direction the counter offers.
	/// </summary>
	public int suspensionHeightStage1Price;

	public int supensionStiffnessStage1Price;

	public int brakesStage1Price;

	public int brakesStage2Price;

	public int absStage1Price;

	public int espStage1Price;

	public int tcStage1Price;

	public int camshaftStage1Price;

	public int camshaftStage2Price;

	/// <summary>
	/// Each buy button object needs a BoxCollider, a UISprite and UILabel in itself or its
	/// children, and a BotonBuyTunning in itself or its children; a missing one makes the as cast
	/// return null and the next member access throw.
	/// </summary>
	public GameObject buttonBuyStage1;

	public GameObject buttonBuyStage2;

	public GameObject buttonBuyStage3;

	/// <summary>
	/// coinPrice1 to coinPrice3 and labelPrice1 to labelPrice3 are shown and hidden together with
	/// their buy buttons by the Activate and Deactivate price methods.
	/// </summary>
	public UISprite coinPrice1;

	public UISprite coinPrice2;

	public UISprite coinPrice3;

	public UILabel labelPrice1;

	public UILabel labelPrice2;

	public UILabel labelPrice3;

	/// <summary>
	/// The driving-aid switch needs a BoxCollider and a BotonON on the object itself and a UISprite
	/// in itself or its children.
	/// </summary>
	public GameObject buttonON;

	/// <summary>
	/// Unity calls Start once before the component's first frame, so the screen first shows the
	/// item set in the Inspector; any later change to item or the counters needs an explicit
	/// Refresh.
	/// </summary>
	public virtual void Start()
	{
		Refresh();
	}

	/// <summary>
	/// Shows all three improvement labels again and restores the default positions of the stage
	/// panels and of the middle improvement label. Branches that show a single gain hide labels 1
	/// and 3 after calling this.
	/// </summary>
	public virtual void RefreshImprovement()
	{
		// Turning all three back on undoes the hiding that a previous single-gain branch did;
		// single-gain branches turn labels 1 and 3 off again right after.
		labelImprovement1.enabled = true;
		labelImprovement2.enabled = true;
		labelImprovement3.enabled = true;
		// These are the default anchor offsets for the three-stage layout. The two-stage parts
		// (camshaft, brakes, tires) move the panels afterwards, so this call has to run before
		// their own offsets or it would overwrite them.
		panelStage1Anchor.relativeOffset = new Vector2(-0.33f, -0.16f);
		// Stage 2's default offset keeps the panel in the middle of the three-stage row; the
		// two-stage branches shift it to the right.
		panelStage2Anchor.relativeOffset = new Vector2(0f, -0.16f);
		// Brakes and tires replace this offset; without this reset their shifted label would stay
		// moved on the next part's screen.
		labelImprovement2Anchor.relativeOffset = new Vector2(-0.0125f, -0.59f);
	}

	/// <summary>
	/// Shows stage 1's price and makes its buy button clickable. The button's BoxCollider controls
	/// whether a click registers, while its sprite and label only control what is seen, so all of
	/// them are toggled together.
	/// </summary>
	public virtual void ActivePrice1()
	{
		// The collider is what lets a click reach the button, so it is turned on together with the
		// visible parts; stage 1's price would otherwise show but not react.
		buttonBuyStage1.GetComponent<BoxCollider>().enabled = true;
		(buttonBuyStage1.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
		(buttonBuyStage1.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = true;
		// The price label, the coin sprite and the cost text are shown together so a stage never
		// shows a coin without a number or the reverse.
		labelPrice1.enabled = true;
		coinPrice1.enabled = true;
		labelCost1.enabled = true;
	}

	/// <summary>
	/// Hides stage 1's price and turns off its collider, so a stage that is already owned can't be
	/// clicked even if its lock string still says "ok".
	/// </summary>
	public virtual void DeactivatePrice1()
	{
		// With the collider off a click on this stage does nothing, whatever lock string or cost
		// the button still holds.
		buttonBuyStage1.GetComponent<BoxCollider>().enabled = false;
		(buttonBuyStage1.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
		(buttonBuyStage1.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = false;
		// Hiding the price, coin and cost text leaves only the title, gain and status of an owned
		// stage on view.
		labelPrice1.enabled = false;
		coinPrice1.enabled = false;
		labelCost1.enabled = false;
	}

	/// <summary>
	/// Works like ActivePrice1 for stage 2's button, price, coin and cost text; single-stage parts
	/// use only this stage.
	/// </summary>
	public virtual void ActivePrice2()
	{
		buttonBuyStage2.GetComponent<BoxCollider>().enabled = true;
		(buttonBuyStage2.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
		(buttonBuyStage2.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = true;
		labelPrice2.enabled = true;
		coinPrice2.enabled = true;
		labelCost2.enabled = true;
	}

	/// <summary>
	/// Works like DeactivatePrice1 for stage 2; single parts call it once their counter shows the
	/// part installed.
	/// </summary>
	public virtual void DeactivatePrice2()
	{
		buttonBuyStage2.GetComponent<BoxCollider>().enabled = false;
		(buttonBuyStage2.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
		(buttonBuyStage2.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = false;
		labelPrice2.enabled = false;
		coinPrice2.enabled = false;
		labelCost2.enabled = false;
	}

	/// <summary>
	/// Works like ActivePrice1 for stage 3, which only the nitro, turbo, exhaust, shield and
	/// lighten branches use.
	/// </summary>
	public virtual void ActivePrice3()
	{
		buttonBuyStage3.GetComponent<BoxCollider>().enabled = true;
		(buttonBuyStage3.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
		(buttonBuyStage3.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = true;
		labelPrice3.enabled = true;
		coinPrice3.enabled = true;
		labelCost3.enabled = true;
	}

	/// <summary>
	/// Works like DeactivatePrice1 for stage 3, called only when a three-stage counter reaches 3.
	/// </summary>
	public virtual void DeactivatePrice3()
	{
		buttonBuyStage3.GetComponent<BoxCollider>().enabled = false;
		(buttonBuyStage3.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
		(buttonBuyStage3.GetComponentInChildren(typeof(UILabel)) as UILabel).enabled = false;
		labelPrice3.enabled = false;
		coinPrice3.enabled = false;
		labelCost3.enabled = false;
	}

	/// <summary>
	/// Every Refresh branch calls this first, so the stage blocks hidden for the previous part or
	/// level come back before the new level hides what is owned.
	/// </summary>
	public virtual void ActiveAllPrices()
	{
		ActivePrice1();
		ActivePrice2();
		ActivePrice3();
	}

	/// <summary>
	/// Shows the driving-aid switch and makes it clickable; the caller sets which aid it controls
	/// and its state.
	/// </summary>
	public virtual void ActiveButtonON()
	{
		// Unlike the price methods, this toggles only the collider and the first child sprite; the
		// switch has no price label.
		buttonON.GetComponent<BoxCollider>().enabled = true;
		(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = true;
	}

	/// <summary>
	/// Hides the switch and turns off its collider so a part without an aid can't be toggled.
	/// </summary>
	public virtual void DeactivateButtonON()
	{
		// Refresh calls this before choosing a branch, so only the abs, esp and tc branches can
		// leave the switch showing.
		buttonON.GetComponent<BoxCollider>().enabled = false;
		(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).enabled = false;
	}

	/// <summary>
	/// Refresh rewrites labels, buy buttons and lock states for the part in item, reading the
	/// install level from carsData. Call it after item, selectedCar or carsData change, since
	/// nothing else updates the screen.
	/// </summary>
	public virtual void Refresh()
	{
		(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).selectedCar = selectedCar;
		(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).selectedCar = selectedCar;
		(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).selectedCar = selectedCar;
		// The ON/OFF switch starts hidden for every part and is shown again only by the abs, esp
		// and tc branches once those aids are installed, so it never lingers on another part's
		// screen.
		DeactivateButtonON();
		// Refresh rebuilds the whole screen from the selected part name and the car's saved stage
		// counter; an unknown item name matches no branch and leaves the previous part's texts,
		// prices and locks in place.
		if (item == "nitro")
		{
			// Every branch first turns all three price blocks on and resets the layout, because a
			// previous part may have disabled some of them or moved the anchors; the level checks
			// below then switch off stages that are already bought.
			ActiveAllPrices();
			// Called after ActiveAllPrices and before the branch's own label hiding, so the hiding
			// just below sticks.
			RefreshImprovement();
			// The picture name is upper case while the screen key is lower case; each branch
			// writes its own name.
			spriteItem.spriteName = "NITRO";
			labelDescription.text = "Nitrous oxide allows the engine to burn more fuel by providing more oxygen than air alone, resulting in a more powerful combustion. It delivers more oxygen than atmospheric air by breaking down at elevated temperatures.";
			// Nitro shows one gain for all three sizes, so it goes in the middle label and the
			// other two are hidden.
			labelImprovement2.text = "temporary +15% HP";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// All three titles are written because the nitro ladder uses every stage.
			labelTitulo1.text = "Small nitro";
			labelTitulo2.text = "Medium nitro";
			labelTitulo3.text = "Large nitro";
			// The same price fields are given to the buttons as cost below, so changing one price
			// field changes both the shown and charged amount.
			labelCost1.text = nitroStage1Price.ToString();
			labelCost2.text = nitroStage2Price.ToString();
			labelCost3.text = nitroStage3Price.ToString();
			// All three panels are opened for this three-stage part; single-stage parts open only
			// panel 2.
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			panelsManager.OpenPanelStage3();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 3;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = nitroStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = nitroStage2Price;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = nitroStage3Price;
			// The confirm button gets "Nitro" with a capital, while the screen key stays "nitro".
			botonbuyConfirmTunning.item = "Nitro";
			// The nitro level runs from 0 to 3. While the level is 0 the buy buttons depend on
			// pistons: with none, every stage is locked as "pistons"; with pistons, only stage 1
			// is buyable and the later ones need stage 1 first.
			if (carsData.nitro == 0)
			{
				// At level 0 nothing is owned, so every stage reads "Not installed" and every
				// price stays visible.
				status1.text = "Not installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				// "cancelX" marks a stage not yet bought and "okV" one that is; the same two names
				// are used for every part.
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				// Any pistons value other than 0 or 1 sets no lock here, so the buttons keep
				// whatever lock string the last Refresh left on them.
				if (carsData.pistons == 0)
				{
					(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
					(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
					(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
				}
				else if (carsData.pistons == 1)
				{
					(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
					(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
					(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
				}
			}
			else if (carsData.nitro == 1)
			{
				// Level 1 means stage 1 is the one fitted, so only its status says "Installed".
				status1.text = "Installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				// At level 1 the price for stage 1 is hidden so it can't be bought again, stage 2
				// opens, and stage 3 stays locked behind "stage1".
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.nitro == 2)
			{
				// At level 2 stage 1 reads "Upgraded" because stage 2 has replaced it; with prices
				// 1 and 2 hidden, stage 3 is the only clickable button and its lock is "ok".
				status1.text = "Upgraded";
				status2.text = "Installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				DeactivatePrice2();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.nitro == 3)
			{
				// Level 3 writes no lock strings: all three colliders are turned off, so the
				// buttons keep the strings from the last Refresh but can't be clicked.
				status1.text = "Upgraded";
				status2.text = "Upgraded";
				status3.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
				DeactivatePrice3();
			}
		}
		else if (item == "turbo")
		{
			// The turbo branch starts with the same reset as nitro, since the previous screen may
			// have hidden prices or moved panels.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "TURBO";
			labelDescription.text = "A turbocharged engine can be more powerful and efficient than a naturally aspirated engine because the turbine forces more air, and proportionately more fuel, into the combustion chamber than atmospheric pressure alone.";
			// Turbo gives each stage its own gain, so all three improvement labels stay on and get
			// text.
			labelImprovement2.text = "+10% HP";
			labelImprovement1.text = "+5% HP";
			labelImprovement3.text = "+15% HP";
			labelTitulo1.text = "Small turbine";
			labelTitulo2.text = "Medium turbine";
			labelTitulo3.text = "Large turbine";
			labelCost1.text = turboStage1Price.ToString();
			labelCost2.text = turboStage2Price.ToString();
			labelCost3.text = turboStage3Price.ToString();
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			panelsManager.OpenPanelStage3();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 3;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = turboStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = turboStage2Price;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = turboStage3Price;
			// Turbo's confirm name "Turbo" is paired with carsData.turbo in the checks below.
			botonbuyConfirmTunning.item = "Turbo";
			// The turbo ladder matches nitro's: it needs pistons before stage 1, and each level
			// from 1 to 3 hides the prices already paid for.
			if (carsData.turbo == 0)
			{
				// Turbo level 0 looks like nitro level 0; the buy locks then depend on pistons.
				status1.text = "Not installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				// The pistons counter gates turbo as it gates nitro: 0 locks all stages as
				// "pistons", 1 opens only stage 1.
				if (carsData.pistons == 0)
				{
					(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
					(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
					(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "pistons";
				}
				else if (carsData.pistons == 1)
				{
					(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
					(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
					(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
				}
			}
			else if (carsData.turbo == 1)
			{
				// Level 1 owns the small turbine, so stage 1's price is hidden and stage 2 is
				// opened.
				status1.text = "Installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.turbo == 2)
			{
				// Level 2 opens stage 3 and hides the first two prices.
				status1.text = "Upgraded";
				status2.text = "Installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				DeactivatePrice2();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.turbo == 3)
			{
				// At level 3 every stage is marked and every price is hidden.
				status1.text = "Upgraded";
				status2.text = "Upgraded";
				status3.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
				DeactivatePrice3();
			}
		}
		else if (item == "ecu")
		{
			// The ecu screen uses only the middle stage; labels, titles and costs for stages 1 and
			// 3 keep the previous part's text.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "ECU";
			labelDescription.text = "ECU Remapping is an excellent way of adding power to the car. Precise management of the engine ignition timing is possible and you can achieve the maximum power output throughout the rev range.";
			labelImprovement2.text = "+5% HP";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Only the middle title and cost are written for this single upgrade.
			labelTitulo2.text = "Remapped ECU";
			labelCost2.text = ecuStage1Price.ToString();
			// Single-stage parts use only the middle panel, yet their buy button still gets
			// stageID 1, so the stage ID doesn't always match the panel number. The other panels
			// are left as they were because only the stage 2 panel is opened here.
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = ecuStage1Price;
			// The item string passed to the confirm button can differ from the screen key; here
			// "ecu" becomes "Chip", to match carsData.chip.
			botonbuyConfirmTunning.item = "Chip";
			// The chip counter is 0 or 1; any other value leaves the status, sprite and lock as
			// the last Refresh set them.
			if (carsData.chip == 0)
			{
				// Level 0 shows the single stage as not fitted and buyable.
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.chip == 1)
			{
				// Level 1 means fitted; hiding price 2 turns off its collider, so the lock string
				// needs no change.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
			}
		}
		else if (item == "camshaft")
		{
			// The camshaft branch is the first two-stage layout; it resets to the three-stage
			// layout and then moves the panels.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "CAMSHAFT";
			labelDescription.text = "Street race or racing camshafts increases high RPM engine performance. The camshaft determines the amount of time that the head valves are open and how much they are open.";
			// Camshaft shows a gain per stage, so labels 1 and 2 are written and only label 3 is
			// hidden.
			labelImprovement1.text = "+5% HP";
			labelImprovement2.text = "+10% HP";
			labelImprovement3.enabled = false;
			labelCost1.text = camshaftStage1Price.ToString();
			labelCost2.text = camshaftStage2Price.ToString();
			// Only two titles are written; title 3 keeps the previous part's text because panel 3
			// isn't opened.
			labelTitulo1.text = "Sport cam";
			labelTitulo2.text = "Racing cam";
			// Two-stage parts move panels 1 and 2 to the centre of the area that the three-stage
			// layout would fill, and panel 3 is never opened.
			panelStage1Anchor.relativeOffset = new Vector2(-0.15f, -0.16f);
			// For the two-stage layout panel 1 moves right from its default and panel 2 further
			// right, leaving the space of panel 3 empty.
			panelStage2Anchor.relativeOffset = new Vector2(0.21f, -0.16f);
			// Only panels 1 and 2 are opened, in the same order as the three-stage parts.
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = camshaftStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = camshaftStage2Price;
			// The confirm name "Camshaft" is paired with carsData.camshaft below.
			botonbuyConfirmTunning.item = "Camshaft";
			// Camshaft needs no pistons: at level 0 stage 1 is open and stage 2 waits behind
			// "stage1".
			if (carsData.camshaft == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.camshaft == 1)
			{
				// Level 1 hides stage 1's price and opens stage 2.
				status1.text = "Installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.camshaft == 2)
			{
				// Level 2 is the top of the camshaft ladder, so both prices are hidden and no lock
				// is written.
				status1.text = "Upgraded";
				status2.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
			}
		}
		else if (item == "exhaust")
		{
			// Exhaust has three stages with rising gains, all shown.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "EXHAUST";
			labelDescription.text = "An aftermarket performance exhaust can free some of the power in your engine. These systems allow for a quicker, more efficient path for exhaust gases to escape improving the car's performance.";
			// Each exhaust stage gets its own gain text, stage 1 to 3 in order.
			labelImprovement1.text = "+2% HP";
			labelImprovement2.text = "+4% HP";
			labelImprovement3.text = "+6% HP";
			// The three exhaust titles are written in stage order.
			labelTitulo1.text = "Muffler";
			labelTitulo2.text = "Muffler + Manifold";
			labelTitulo3.text = "Racing exhaust";
			labelCost1.text = exhaustStage1Price.ToString();
			labelCost2.text = exhaustStage2Price.ToString();
			labelCost3.text = exhaustStage3Price.ToString();
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			panelsManager.OpenPanelStage3();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 3;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = exhaustStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = exhaustStage2Price;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = exhaustStage3Price;
			// The confirm name "Exhaust" is paired with carsData.exhaust below.
			botonbuyConfirmTunning.item = "Exhaust";
			// Unlike nitro and turbo, exhaust level 0 has no pistons check, so stage 1 is open at
			// once.
			if (carsData.exhaust == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.exhaust == 1)
			{
				// Level 1 owns the muffler; stage 2 opens and stage 3 still waits behind "stage1".
				status1.text = "Installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.exhaust == 2)
			{
				// Level 2 opens stage 3 and hides the first two prices.
				status1.text = "Upgraded";
				status2.text = "Installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				DeactivatePrice2();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.exhaust == 3)
			{
				// Level 3 marks all stages and hides every price.
				status1.text = "Upgraded";
				status2.text = "Upgraded";
				status3.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
				DeactivatePrice3();
			}
		}
		else if (item == "pistons")
		{
			// Pistons is a single-stage part on the middle panel; its counter decides whether the
			// nitro and turbo screens lock all stages.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "PISTONS";
			labelDescription.text = "Forged pistons are more durable and easily customized to any configuration, which is essential in engine tuning.  The manufacturing techniques employed in the making of a forged piston make it stronger than cast pistons.";
			// Instead of a power gain, the middle label states the dependency that the nitro and
			// turbo branches enforce with the "pistons" lock.
			labelImprovement2.text = "enables the installation of turbo or nitrous";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			labelTitulo2.text = "Forged pistons";
			labelCost2.text = pistonsStage1Price.ToString();
			// Only panel 2 is opened for a single-stage part.
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = pistonsStage1Price;
			// The confirm name "Pistons" is paired with carsData.pistons below.
			botonbuyConfirmTunning.item = "Pistons";
			// Pistons counter 0 makes the single stage buyable; nitro and turbo then lock all
			// stages with "pistons".
			if (carsData.pistons == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.pistons == 1)
			{
				// Once the counter is 1, the nitro and turbo branches switch from "pistons" to
				// stage-based locks.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
			}
		}
		else if (item == "flywheel")
		{
			// Flywheel is a single-stage power part set out like ecu.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "FLYWHEEL";
			labelDescription.text = "A lightweight flywheel allows to decrease the amount of rotating mass the engine has to move, thus freeing up horsepower and allowing quicker revs.";
			// Flywheel's gain goes in the middle label alone.
			labelImprovement2.text = "+3% HP";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			labelTitulo2.text = "Light flywheel";
			labelCost2.text = flywheelStage1Price.ToString();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = flywheelStage1Price;
			// The confirm name "Flywheel" is paired with carsData.flywheel below.
			botonbuyConfirmTunning.item = "Flywheel";
			// Only 0 and 1 are handled; any other value keeps the last screen's status and lock.
			if (carsData.flywheel == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.flywheel == 1)
			{
				// Level 1 shows the flywheel fitted and hides its price.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
			}
		}
		else if (item == "suspension")
		{
			// Suspension uses the single middle panel but its title and gain depend on the
			// counter.
			ActiveAllPrices();
			RefreshImprovement();
			// The picture and description stay the same whichever direction is offered.
			spriteItem.spriteName = "SUSPENSION";
			labelDescription.text = "Performance dampers will prevent the wheel from moving up and down so as to remain in contact with the road surface. A wheel that can be moved up and down too easily will be pushed off the road surface by bumps, not absorbing them correctly.";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Suspension works as a switch, not a ladder: the value picks which direction is on
			// sale and the status always reads "Not installed". stageID 1 buys the stiff setup and
			// 0 the soft one, both at the same price.
			botonbuyConfirmTunning.item = "SuspensionStiffness";
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = supensionStiffnessStage1Price;
			// 0 offers the stiff setup and 1 the soft one; any other value leaves title, gain,
			// stageID and lock from the last Refresh.
			if (carsData.suspensionStiffness == 0)
			{
				// At 0 the screen offers stiffening, with the smooth-surface traction note.
				labelTitulo2.text = "Stiffen suspension";
				labelImprovement2.text = "better overall traction on smooth surfaces";
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.suspensionStiffness == 1)
			{
				// At 1 the screen offers softening, with the offroad traction note.
				labelTitulo2.text = "Soften suspension";
				labelImprovement2.text = "better overall traction on offroad surfaces";
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 0;
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			// The price text is written after the branch because both directions cost the same.
			labelCost2.text = supensionStiffnessStage1Price.ToString();
			// The panel opens after its texts are set, unlike the other branches that open panels
			// before the level checks.
			panelsManager.OpenPanelStage2();
		}
		else if (item == "springs")
		{
			// Springs use the same switch layout as suspension, with height instead of stiffness.
			ActiveAllPrices();
			RefreshImprovement();
			// The picture name "SPRINGS" is used for both directions.
			spriteItem.spriteName = "SPRINGS";
			labelDescription.text = "Springs are the suspension elements that supports the weight of the car and determine how much load it will take to compress that corner a certian amount. Performance springs lower the suspension height.";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Springs switch between racing and offroad heights in the same way as suspension,
			// with stageID 1 or 0 and a single price.
			botonbuyConfirmTunning.item = "SuspensionHeight";
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = suspensionHeightStage1Price;
			// 0 offers racing springs and 1 offroad springs; other values leave the button as it
			// was.
			if (carsData.suspensionHeight == 0)
			{
				// At 0 the title and gain describe the lowered racing setup.
				labelTitulo2.text = "Racing springs";
				labelImprovement2.text = "lower the center of gravity for better cornering";
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.suspensionHeight == 1)
			{
				// At 1 the title and gain describe the raised offroad setup.
				labelTitulo2.text = "Offroad springs";
				labelImprovement2.text = "better ground clearence for offroad surfaces";
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 0;
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			// One price covers both directions, so the cost text is set after the branch.
			labelCost2.text = suspensionHeightStage1Price.ToString();
			// Only the middle panel is opened for springs.
			panelsManager.OpenPanelStage2();
		}
		else if (item == "brakes")
		{
			// Brakes use the two-stage layout with a single shared gain line.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "BRAKES";
			labelDescription.text = "Performance brakes reduce braking distance and fatigue that occurs in prolonged heavy braking, typical of racing or sport driving.";
			// Brakes show one gain line, so labels 1 and 3 are hidden.
			labelImprovement2.text = "shortens the braking distance";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Two costs and titles are written; the stage 3 texts keep the previous part's values.
			labelCost1.text = brakesStage1Price.ToString();
			labelCost2.text = brakesStage2Price.ToString();
			labelTitulo1.text = "Sport brakes";
			labelTitulo2.text = "Racing brakes";
			// These are the same centred two-stage offsets the camshaft branch uses.
			panelStage1Anchor.relativeOffset = new Vector2(-0.15f, -0.16f);
			panelStage2Anchor.relativeOffset = new Vector2(0.21f, -0.16f);
			// Brakes and tires move the middle improvement label to sit under the two centred
			// panels, since they show one shared gain line instead of one per stage.
			labelImprovement2Anchor.relativeOffset = new Vector2(-0.77f, -0.59f);
			// Only panels 1 and 2 are opened for brakes.
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = brakesStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = brakesStage2Price;
			// The confirm name "Brakes" is paired with carsData.brakes below.
			botonbuyConfirmTunning.item = "Brakes";
			// Brakes need no other part: at level 0 stage 1 is open and stage 2 waits behind
			// "stage1".
			if (carsData.brakes == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.brakes == 1)
			{
				// Level 1 owns sport brakes, so stage 1's price is hidden and stage 2 opens.
				status1.text = "Installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.brakes == 2)
			{
				// Level 2 is the top for brakes; both prices are hidden.
				status1.text = "Upgraded";
				status2.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
			}
		}
		else if (item == "tires")
		{
			// Tires use the same two-stage layout and label move as brakes.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "TIRES";
			labelDescription.text = "Sports tires ensure better cornering grip, improved acceleration and braking distances. Thanks to its special design also let you ride at higher speeds.";
			// One shared grip line is shown in the middle label.
			labelImprovement2.text = "gain grip in cornering, acceleration and braking";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Costs and titles for the two tire stages; stage 3 isn't used.
			labelCost1.text = tiresStage1Price.ToString();
			labelCost2.text = tiresStage2Price.ToString();
			labelTitulo1.text = "Sport tires";
			labelTitulo2.text = "Racing tires";
			// Offsets match the brakes branch so both two-stage screens with a shared gain line
			// look the same.
			panelStage1Anchor.relativeOffset = new Vector2(-0.15f, -0.16f);
			panelStage2Anchor.relativeOffset = new Vector2(0.21f, -0.16f);
			labelImprovement2Anchor.relativeOffset = new Vector2(-0.77f, -0.59f);
			// Only panels 1 and 2 are opened for tires.
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = tiresStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = tiresStage2Price;
			// The confirm name "Tires" is paired with carsData.tires below.
			botonbuyConfirmTunning.item = "Tires";
			// Tires level 0 opens stage 1 and locks stage 2 behind "stage1".
			if (carsData.tires == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.tires == 1)
			{
				// Level 1 hides stage 1's price and opens stage 2.
				status1.text = "Installed";
				status2.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.tires == 2)
			{
				// Level 2 hides both tire prices.
				status1.text = "Upgraded";
				status2.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
			}
		}
		else if (item == "traction")
		{
			// Traction is a single-stage conversion on the middle panel.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "TRACTION";
			labelDescription.text = "4WD conversion. Converting a 2WD vehicle into 4WD is a big challenge! Awesome traction, excellent cornering behavior, are a few characteristics.";
			// The gain goes in the middle label; labels 1 and 3 are hidden.
			labelImprovement2.text = "gain grip, acceleration and maneuverability";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Only the middle title and cost are written.
			labelTitulo2.text = "4WD conversion";
			labelCost2.text = tractionStage1Price.ToString();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = tractionStage1Price;
			// The confirm name "Traction" is paired with carsData.traction below.
			botonbuyConfirmTunning.item = "Traction";
			// Counter values 0 and 2 both show the conversion as not fitted and buyable; only 1
			// shows it fitted. For example a counter of 2 gets "Not installed", "cancelX" and lock
			// "ok".
			if (carsData.traction == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.traction == 2)
			{
				// The value 2 gets the same screen as 0.
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.traction == 1)
			{
				// Only the value 1 hides the price and reports the conversion installed.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
			}
		}
		else if (item == "shield")
		{
			// Shield is a three-stage part with one shared gain line.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "SHIELD";
			labelDescription.text = "Reinforce critical points of the structure and chassis of the car allows to get less damage on impacts and difficult terrain. Disadvantages: adds quite weight to the car thus worsening their general behavior.";
			// One gain line covers all three shield stages.
			labelImprovement2.text = "greater impact resistance";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// The shield titles are plain stage numbers.
			labelTitulo1.text = "Stage 1";
			labelTitulo2.text = "Stage 2";
			labelTitulo3.text = "Stage 3";
			// Three costs and the three panels follow the same pattern as nitro.
			labelCost1.text = shieldStage1Price.ToString();
			labelCost2.text = shieldStage2Price.ToString();
			labelCost3.text = shieldStage3Price.ToString();
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			panelsManager.OpenPanelStage3();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 3;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = shieldStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = shieldStage2Price;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = shieldStage3Price;
			// The confirm name "Shield" is paired with carsData.shield below.
			botonbuyConfirmTunning.item = "Shield";
			// Shield needs no other part: level 0 opens stage 1 and locks stages 2 and 3 behind
			// "stage1".
			if (carsData.shield == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.shield == 1)
			{
				// Level 1 hides stage 1's price and opens stage 2; stage 3 stays behind "stage1".
				status1.text = "Installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.shield == 2)
			{
				// Level 2 leaves stage 3 as the only clickable stage.
				status1.text = "Upgraded";
				status2.text = "Installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				DeactivatePrice2();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.shield == 3)
			{
				// Level 3 marks every shield stage and hides all prices.
				status1.text = "Upgraded";
				status2.text = "Upgraded";
				status3.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
				DeactivatePrice3();
			}
		}
		else if (item == "lighten")
		{
			// Lighten is a three-stage part laid out like shield.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "LIGHTEN";
			labelDescription.text = "Remove unnecessary parts of the car helps to reduce weight and gain performance. Some of the things removed are: back seats, spare tire, dashboard, door panels, carpet, etc...";
			// One shared gain line covers all three lighten stages.
			labelImprovement2.text = "overall weight reduction, improved dynamic behavior";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Titles are plain stage numbers, as for shield.
			labelTitulo1.text = "Stage 1";
			labelTitulo2.text = "Stage 2";
			labelTitulo3.text = "Stage 3";
			// The lightening price fields feed both the cost text and the button cost.
			labelCost1.text = lighteningStage1Price.ToString();
			labelCost2.text = lighteningStage2Price.ToString();
			labelCost3.text = lighteningStage3Price.ToString();
			panelsManager.OpenPanelStage1();
			panelsManager.OpenPanelStage2();
			panelsManager.OpenPanelStage3();
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 2;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 3;
			(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = lighteningStage1Price;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = lighteningStage2Price;
			(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = lighteningStage3Price;
			// The confirm name is "Lightening" while the screen key is "lighten".
			botonbuyConfirmTunning.item = "Lightening";
			// Lightening level 0 opens stage 1 and locks stages 2 and 3 behind "stage1".
			if (carsData.lightening == 0)
			{
				status1.text = "Not installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "cancelX";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.lightening == 1)
			{
				// Level 1 hides stage 1's price and opens stage 2.
				status1.text = "Installed";
				status2.text = "Not installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "cancelX";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "stage1";
			}
			else if (carsData.lightening == 2)
			{
				// Level 2 leaves only stage 3 clickable.
				status1.text = "Upgraded";
				status2.text = "Installed";
				status3.text = "Not installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "cancelX";
				DeactivatePrice1();
				DeactivatePrice2();
				(buttonBuyStage1.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
				(buttonBuyStage3.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.lightening == 3)
			{
				// Level 3 hides every price and marks all stages.
				status1.text = "Upgraded";
				status2.text = "Upgraded";
				status3.text = "Installed";
				statusLogo1.spriteName = "okV";
				statusLogo2.spriteName = "okV";
				statusLogo3.spriteName = "okV";
				DeactivatePrice1();
				DeactivatePrice2();
				DeactivatePrice3();
			}
		}
		else if (item == "abs")
		{
			// ABS is a single-stage aid; once bought, the switch below it is shown instead of a
			// price.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "ABS";
			labelDescription.text = "ABS is an safety system that allows the wheels to maintain tractive contact with the road surface according to driver inputs while braking, preventing the wheels from locking up and avoiding uncontrolled skidding.";
			// The single gain line goes in the middle label.
			labelImprovement2.text = "braking safer, less skidding";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Only the middle title and cost are written.
			labelTitulo2.text = "ABS";
			labelCost2.text = absStage1Price.ToString();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = absStage1Price;
			// The confirm name "ABS" is paired with carsData.aBS below.
			botonbuyConfirmTunning.item = "ABS";
			// 0 means not bought; at 0 the switch stays hidden from the reset at the top of
			// Refresh.
			if (carsData.aBS == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.aBS == 1)
			{
				// Installed ABS hides the price and so turns off the buy collider.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// ABS levels 1 and 2 both mean installed. 1 shows the switch as "on" and 2 as
				// "off", and the switch is given the car and the aid so it knows what to change.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "abs";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "on";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonON";
			}
			else if (carsData.aBS == 2)
			{
				// Level 2 shows the same installed status as 1; only the switch's status and
				// sprite differ.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// The switch is shown again here because Refresh hid it at the start.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "abs";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "off";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonOFF";
			}
		}
		else if (item == "esp")
		{
			// ESP follows the same layout as ABS.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "ESP";
			labelDescription.text = "ESP is a safety system that improves the vehicle's stability by detecting loss of traction. When ESP detects loss of steering control, it automatically applies the brakes to help steer the vehicle where the driver intends to go.";
			// The single gain line goes in the middle label.
			labelImprovement2.text = "more control when cornering hard";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Only the middle title and cost are written.
			labelTitulo2.text = "ESP";
			labelCost2.text = espStage1Price.ToString();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = espStage1Price;
			// The confirm name "ESP" is paired with carsData.eSP below.
			botonbuyConfirmTunning.item = "ESP";
			// At 0 ESP is buyable and the switch stays hidden.
			if (carsData.eSP == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.eSP == 1)
			{
				// Installed ESP hides the price, then the switch is shown below.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// ESP uses the same encoding as ABS: 1 means installed and on, 2 means installed
				// and off.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "esp";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "on";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonON";
			}
			else if (carsData.eSP == 2)
			{
				// Level 2 is installed with the switch set to off.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// As in the ABS branch, the switch is shown again after the reset at the top.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "esp";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "off";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonOFF";
			}
		}
		else if (item == "tc")
		{
			// TC follows the same layout as ABS and ESP.
			ActiveAllPrices();
			RefreshImprovement();
			spriteItem.spriteName = "TC";
			labelDescription.text = "Traction control (TC) is a safety system designed to prevent wheel slippage when the driver exceeds the acceleration of the vehicle or ground is very slippery like ice.";
			// The single gain line goes in the middle label.
			labelImprovement2.text = "better acceleration, more overall control";
			labelImprovement1.enabled = false;
			labelImprovement3.enabled = false;
			// Only the middle title and cost are written.
			labelTitulo2.text = "TC";
			labelCost2.text = tcStage1Price.ToString();
			panelsManager.OpenPanelStage2();
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).stageID = 1;
			(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).cost = tcStage1Price;
			// The confirm name "TC" is paired with carsData.tC below.
			botonbuyConfirmTunning.item = "TC";
			// At 0 TC is buyable and the switch stays hidden.
			if (carsData.tC == 0)
			{
				status2.text = "Not installed";
				statusLogo2.spriteName = "cancelX";
				(buttonBuyStage2.GetComponentInChildren(typeof(BotonBuyTunning)) as BotonBuyTunning).locked = "ok";
			}
			else if (carsData.tC == 1)
			{
				// Installed TC hides the price before the switch is set up.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// TC uses the same encoding: 1 means installed and on, 2 means installed and off.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "tc";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "on";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonON";
			}
			else if (carsData.tC == 2)
			{
				// Level 2 is installed with the switch set to off.
				status2.text = "Installed";
				statusLogo2.spriteName = "okV";
				DeactivatePrice2();
				// The switch is shown again because Refresh hid it at the start.
				ActiveButtonON();
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).item = "tc";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).status = "off";
				(buttonON.GetComponent(typeof(BotonON)) as BotonON).selectedCar = selectedCar;
				(buttonON.GetComponentInChildren(typeof(UISprite)) as UISprite).spriteName = "buttonOFF";
			}
		}
	}

	/// <summary>
	/// Looks up every widget by its scene object name and overwrites the Inspector references.
	/// GameObject.Find returns only active objects, so any renamed or inactive object makes the
	/// following GetComponent call fail.
	/// </summary>
	public virtual void Main()
	{
		// Each lookup searches the scene for an object of that exact name and then takes the named
		// component from it.
		status1 = GameObject.Find("LabelStatus1").GetComponent(typeof(UILabel)) as UILabel;
		status2 = GameObject.Find("LabelStatus2").GetComponent(typeof(UILabel)) as UILabel;
		status3 = GameObject.Find("LabelStatus3").GetComponent(typeof(UILabel)) as UILabel;
		// The three status sprites are found by their own object names, separate from the status
		// labels.
		statusLogo1 = GameObject.Find("StatusLogo1").GetComponent(typeof(UISprite)) as UISprite;
		statusLogo2 = GameObject.Find("StatusLogo2").GetComponent(typeof(UISprite)) as UISprite;
		statusLogo3 = GameObject.Find("StatusLogo3").GetComponent(typeof(UISprite)) as UISprite;
		description = GameObject.Find("LabelDescription").GetComponent(typeof(UILabel)) as UILabel;
		spriteItem = GameObject.Find("SpriteItem").GetComponent(typeof(UISprite)) as UISprite;
		// The stage panel anchors come from objects named "filtroCamera1" and "filtroCamera2";
		// Refresh moves these anchors.
		panelStage1Anchor = GameObject.Find("filtroCamera1").GetComponent(typeof(UIAnchor)) as UIAnchor;
		panelStage2Anchor = GameObject.Find("filtroCamera2").GetComponent(typeof(UIAnchor)) as UIAnchor;
		// The same object, "LabelImprovement2", supplies both the anchor used to move the label
		// and the label itself.
		labelImprovement2Anchor = GameObject.Find("LabelImprovement2").GetComponent(typeof(UIAnchor)) as UIAnchor;
		// labelDescription and description both come from "LabelDescription", so they refer to the
		// same label.
		labelDescription = GameObject.Find("LabelDescription").GetComponent(typeof(UILabel)) as UILabel;
		// The three improvement labels are found by name; the second one is the same object whose
		// anchor was taken above.
		labelImprovement1 = GameObject.Find("LabelImprovement1").GetComponent(typeof(UILabel)) as UILabel;
		labelImprovement2 = GameObject.Find("LabelImprovement2").GetComponent(typeof(UILabel)) as UILabel;
		labelImprovement3 = GameObject.Find("LabelImprovement3").GetComponent(typeof(UILabel)) as UILabel;
		// The three stage titles are found by name.
		labelTitulo1 = GameObject.Find("LabelTitulo1").GetComponent(typeof(UILabel)) as UILabel;
		labelTitulo2 = GameObject.Find("LabelTitulo2").GetComponent(typeof(UILabel)) as UILabel;
		labelTitulo3 = GameObject.Find("LabelTitulo3").GetComponent(typeof(UILabel)) as UILabel;
		// The three cost labels are found by name; Refresh writes prices into them.
		labelCost1 = GameObject.Find("LabelCost1").GetComponent(typeof(UILabel)) as UILabel;
		labelCost2 = GameObject.Find("LabelCost2").GetComponent(typeof(UILabel)) as UILabel;
		labelCost3 = GameObject.Find("LabelCost3").GetComponent(typeof(UILabel)) as UILabel;
		// The camera object carries three of the components used here, so "Main Camera" is looked
		// up three times.
		selectCarCamera = GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera)) as SelectCarCamera;
		panelsManager = GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager)) as PanelsManager;
		carsData = GameObject.Find("Main Camera").GetComponent(typeof(CarsData)) as CarsData;
		// The confirm button is found under "ButtonBuyTunningSure" and only its item name is set
		// by Refresh.
		botonbuyConfirmTunning = GameObject.Find("ButtonBuyTunningSure").GetComponent(typeof(BotonBuyConfirmTunning)) as BotonBuyConfirmTunning;
		// selectedCar is copied once here. Refresh passes this copy to the buy buttons and the
		// switch, so it has to be set again if the camera's car changes.
		selectedCar = selectCarCamera.selectedCar;
		// The buy buttons are kept as GameObjects; their components are looked up on each use in
		// Refresh and the price methods.
		buttonBuyStage1 = GameObject.Find("ButtonBuyStage1");
		buttonBuyStage2 = GameObject.Find("ButtonBuyStage2");
		buttonBuyStage3 = GameObject.Find("ButtonBuyStage3");
		// The coin sprites and price labels are found by name and toggled by the price methods.
		coinPrice1 = GameObject.Find("CoinPrice1").GetComponent(typeof(UISprite)) as UISprite;
		coinPrice2 = GameObject.Find("CoinPrice2").GetComponent(typeof(UISprite)) as UISprite;
		coinPrice3 = GameObject.Find("CoinPrice3").GetComponent(typeof(UISprite)) as UISprite;
		labelPrice1 = GameObject.Find("LabelPrice1").GetComponent(typeof(UILabel)) as UILabel;
		labelPrice2 = GameObject.Find("LabelPrice2").GetComponent(typeof(UILabel)) as UILabel;
		labelPrice3 = GameObject.Find("LabelPrice3").GetComponent(typeof(UILabel)) as UILabel;
		// The switch is stored as a GameObject; ActiveButtonON, DeactivateButtonON and the aid
		// branches look up its parts on each use.
		buttonON = GameObject.Find("ButtonON");
	}
}
