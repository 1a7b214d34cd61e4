/*
 * Shows the stats of the car picked on the selection screen. After a short delay, Refresh reads
 * the car id from SelectCarCamera, loads the car's base engine values and upgrade levels from
 * PlayerPrefs, and scales the engine values by each installed upgrade. It then writes the results
 * to NGUI labels and slider bars, and switches the buy, race and tuning controls according to
 * ownership. Main fills the UI and camera references by looking up scene objects by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarsData : MonoBehaviour {

	/// <summary>
	/// Base engine values for the selected car. Refresh loads them from PlayerPrefs and then
	/// multiplies them in place by the upgrades, so after Refresh they hold the boosted values that
	/// are displayed.
	/// </summary>
	public float horsePower;
	public float motorMax;
	public float motorPerformancePeak;
	public float brakeForceFactor;

	/// <summary>
	/// Per-car upgrade levels read from PlayerPrefs. What each level means is set only by the
	/// if-chains in Refresh.
	/// </summary>
	public int traction;
	public int aBS;
	public int eSP;
	public int tC;
	public int brakes;
	public int nitro;
	public int tires;
	public int shield;
	public int turbo;
	public int pistons;
	public int flywheel;
	public int exhaust;
	public int chip;
	public int camshaft;
	public int lightening;
	public int suspensionHeight;
	public int suspensionStiffness;

	/// <summary>
	/// Both are kept as strings: carOwned is compared with "yes" and "no", and cost is copied
	/// straight into costLabel.
	/// </summary>
	public string carOwned;
	public string cost;

	/// <summary>
	/// Divisors for the four bars, so each bar shows the car's value as a fraction of these maxima.
	/// </summary>
	public float maxPower;
	public float maxVelMax;
	public float maxAccel;
	public float maxBrake;
	public UILabel carName;
	public UISlider powerBar;
	public UISlider velMaxBar;
	public UISlider accelBar;
	public UISlider brakeBar;
	public UILabel tractionLabel;
	public UILabel aBSLabel;
	public UILabel eSPLabel;
	public UILabel tCLabel;
	public UILabel nitroLabel;
	public GameObject buttonSelect;
	public GameObject buttonBuy;
	public GameObject blocked;
	public GameObject botonBuyCar;
	public GameObject botonGoRaceCar;
	public GameObject buttonTunning;
	public UISprite tool;
	public UILabel costLabel;
	public UIPanel panelPrice;
	public SelectCarCamera selectCarCamera;
	public string selectedCar;
	// Use this for initialization
	void Start () {
		StartCoroutine(Refresh());
	}

	/// <summary>
	/// Rereads every value from PlayerPrefs on each call, so the upgrade multipliers always start
	/// from the stored base values and never compound across repeated refreshes.
	/// </summary>
	public IEnumerator Refresh()
	{
		// The delay runs before selectCarCamera.selectedCar is read, so the value read is the one
		// held 0.1 seconds later.
		yield return new WaitForSeconds(0.1f);
		selectedCar = selectCarCamera.selectedCar;
		
		if(selectedCar == "500abarth") carName.text = "500 Albarth"; 
		else if(selectedCar == "MiniCooper") carName.text = "Cuper Hot S";
		else if(selectedCar == "BMW135i") carName.text = "Beemer 135i"; 
		else if(selectedCar == "Fiesta") carName.text = "Fyesta WRC";
		else if(selectedCar == "911GT3") carName.text = "Corsche 9.11";
		// Keys are the car id plus a suffix; for example "Fiesta" reads "FiestaOwned" and
		// "FiestaHP".
		carOwned = PlayerPrefs.GetString(selectedCar+"Owned");
		cost = PlayerPrefs.GetString(selectedCar+"Cost");
		horsePower = PlayerPrefs.GetFloat(selectedCar+"HP");
		motorMax = PlayerPrefs.GetFloat(selectedCar+"motorMax");
		motorPerformancePeak = PlayerPrefs.GetFloat(selectedCar+"motorPerformancePeak");
		brakeForceFactor = PlayerPrefs.GetFloat(selectedCar+"brakeForceFactor");
		costLabel.text = cost;

		nitro = PlayerPrefs.GetInt(selectedCar+"Nitro");
		tires = PlayerPrefs.GetInt(selectedCar+"Tires");
		shield = PlayerPrefs.GetInt(selectedCar+"Shield");
		turbo = PlayerPrefs.GetInt(selectedCar+"Turbo");
		pistons = PlayerPrefs.GetInt(selectedCar+"Pistons");
		flywheel = PlayerPrefs.GetInt(selectedCar+"Flywheel");
		traction = PlayerPrefs.GetInt(selectedCar+"Traction");
		exhaust = PlayerPrefs.GetInt(selectedCar+"Exhaust");
		chip = PlayerPrefs.GetInt(selectedCar+"Chip");
		camshaft = PlayerPrefs.GetInt(selectedCar+"Camshaft");
		lightening = PlayerPrefs.GetInt(selectedCar+"Lightening");
		suspensionHeight = PlayerPrefs.GetInt(selectedCar+"SuspensionHeight");
		suspensionStiffness = PlayerPrefs.GetInt(selectedCar+"SuspensionStiffness");
		brakes = PlayerPrefs.GetInt(selectedCar+"Brakes");
		aBS = PlayerPrefs.GetInt(selectedCar+"ABS");
		tC = PlayerPrefs.GetInt(selectedCar+"TC");
		eSP = PlayerPrefs.GetInt(selectedCar+"ESP");
	
		// Only these two exact strings change the controls; any other stored value leaves the
		// buttons, panel and lock in their previous state.
		if(carOwned == "yes"){
			buttonTunning.GetComponent<BoxCollider>().enabled = true;
			buttonTunning.GetComponentInChildren<UISprite>().enabled = true;
			tool.enabled = true;
			panelPrice.enabled = false;
			blocked.SetActive(false);
			botonBuyCar.SetActive(false);
			botonGoRaceCar.SetActive(true);
		}
		else if(carOwned == "no"){
			buttonTunning.GetComponent<BoxCollider>().enabled = false;
			buttonTunning.GetComponentInChildren<UISprite>().enabled = false;
			tool.enabled = false;
			panelPrice.enabled = true;
			blocked.SetActive(true);
			botonBuyCar.SetActive(true);
			botonGoRaceCar.SetActive(false);
		}

		// Values outside 0 to 2 leave each label showing its previous text.
		if(traction == 0) tractionLabel.text = "Front";
		else if(traction == 1) tractionLabel.text = "4WD";
		else if(traction == 2) tractionLabel.text = "Rear";
		if(aBS == 0) aBSLabel.text = "Not installed";
		else if(aBS == 1) aBSLabel.text = "Installed";
		else if(aBS == 2) aBSLabel.text = "Turned OFF";
		if(eSP == 0) eSPLabel.text = "Not installed";
		else if(eSP == 1) eSPLabel.text = "Installed";
		else if(eSP == 2) eSPLabel.text = "Turned OFF";
		if(tC == 0) tCLabel.text = "Not installed";
		else if(tC == 1) tCLabel.text = "Installed";
		else if(tC == 2) tCLabel.text = "Turned OFF";
		// Brakes stages 1 and 2 scale the brake factor by 1.3 or 1.7; any other value keeps the
		// stored factor.
		if(brakes == 1) brakeForceFactor *= 1.3f;
		else if(brakes == 2) brakeForceFactor *= 1.7f;

		// Each upgrade multiplies the running values in turn. For example, turbo 2, exhaust 1 and
		// a chip take 100 horsepower to 120, then 126, then 138.6.
		if(turbo == 1){
			motorMax *= 1.02f;
			motorPerformancePeak *= 1.05f;
			horsePower *= 1.1f;
		}
		else if(turbo == 2){
			motorMax *= 1.05f;
			motorPerformancePeak *= 1.05f;
			horsePower *= 1.2f;
		}
		else if(turbo == 3){
			motorMax *= 1.08f;
			motorPerformancePeak *= 1.08f;
			horsePower *= 1.3f;
		}

		// Any positive flywheel level gives the same single boost.
		if(flywheel > 0){
			horsePower *= 1.05f;
			motorMax *= 1.01f;
			motorPerformancePeak *= 1.01f;
		}

		if(exhaust == 1){
			horsePower *= 1.05f;
			motorMax *= 1.01f;
			motorPerformancePeak *= 1.01f;
		}
		else if(exhaust == 2){
			horsePower *= 1.08f;
			motorMax *= 1.02f;
			motorPerformancePeak *= 1.02f;
		}
		else if(exhaust == 3){
			horsePower *= 1.11f;
			motorMax *= 1.03f;
			motorPerformancePeak *= 1.03f;
		}

		if(chip > 0){
			horsePower *= 1.1f;
			motorMax *= 1.02f;
			motorPerformancePeak *= 1.02f;
		}

		if(camshaft == 1){
			horsePower *= 1.07f;
			motorMax *= 1.04f;
			motorPerformancePeak *= 1.04f;
		}
		// This is a separate if rather than an else-if, but the two camshaft levels exclude each
		// other, so at most one boost applies.
		if(camshaft == 2){
			horsePower *= 1.12f;
			motorMax *= 1.08f;
			motorPerformancePeak *= 1.08f;
		}



		// Any positive nitro level gives the largest horsepower boost (×1.4). Levels above 3 still
		// get this boost, but the label below then keeps its previous text.
		if(nitro > 0){
			horsePower *= 1.4f;
			motorMax *= 1.04f;
			motorPerformancePeak *= 1.04f;
		}
		else nitroLabel.text = "Not Installed"; 


		if(nitro == 1) nitroLabel.text = "Stage 1";
		if(nitro == 2) nitroLabel.text = "Stage 2";
		if(nitro == 3) nitroLabel.text = "Stage 3";

		// The bars receive the boosted values divided by the inspector maxima.
		powerBar.sliderValue = horsePower / maxPower;
		velMaxBar.sliderValue = motorMax / maxVelMax;
		accelBar.sliderValue = motorPerformancePeak / maxAccel;
		// The brake bar uses motorMax times brakeForceFactor, so engine upgrades that raise
		// motorMax also lengthen the brake bar.
		brakeBar.sliderValue = motorMax * brakeForceFactor / maxBrake;
	

	}
	/// <summary>
	/// Looks up each reference by exact GameObject name, so renaming a scene object breaks the
	/// lookup for that field. GameObject.Find returns only active objects, so hidden ones cannot be
	/// found here.
	/// </summary>
	void Main () {
		carName =  GameObject.Find("CarName").GetComponent(typeof(UILabel)) as UILabel;
		powerBar = GameObject.Find("powerBar").GetComponent(typeof(UISlider)) as UISlider;
		velMaxBar = GameObject.Find("VelMaxBar").GetComponent(typeof(UISlider)) as UISlider;
		accelBar = GameObject.Find("AccelBar").GetComponent(typeof(UISlider)) as UISlider;
		brakeBar = GameObject.Find("BrakeBar").GetComponent(typeof(UISlider)) as UISlider;
		tractionLabel = GameObject.Find("Traction").GetComponent(typeof(UILabel)) as UILabel;
		aBSLabel = GameObject.Find("ABS").GetComponent(typeof(UILabel)) as UILabel;
		eSPLabel = GameObject.Find("ESP").GetComponent(typeof(UILabel)) as UILabel;
		tCLabel = GameObject.Find("TC").GetComponent(typeof(UILabel)) as UILabel;
		nitroLabel = GameObject.Find("Nitro").GetComponent(typeof(UILabel)) as UILabel;
		buttonSelect = GameObject.Find("ButtonSelect");
		buttonBuy = GameObject.Find("ButtonBuy");
		blocked = GameObject.Find("bloqueado");
		botonBuyCar = GameObject.Find("BotonBuyCar");
		botonGoRaceCar = GameObject.Find("BotonGoRaceCar");
		buttonTunning = GameObject.Find("ButtonTunning");
		tool = GameObject.Find("tool").GetComponent(typeof(UISprite)) as UISprite;
		costLabel = GameObject.Find("CostLabel").GetComponent(typeof(UILabel)) as UILabel;
		panelPrice = GameObject.Find("PanelPrice").GetComponent(typeof(UIPanel)) as UIPanel;
		selectCarCamera = GameObject.Find ("Main Camera").GetComponent(typeof(SelectCarCamera)) as SelectCarCamera;
		selectedCar = selectCarCamera.selectedCar;
	}
}
