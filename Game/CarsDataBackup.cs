/*
 * Shows the stats of four selectable cars on a select screen. Refresh, run once from Start, copies
 * each car's traction, ABS, ESP and traction-control codes from PlayerPrefs into per-car fields.
 * It also scales each car's brake factor by that car's brake upgrade level. FixedUpdate then reads
 * the camera's selectedCar on every physics step and writes the matching car's cached fields into
 * the name label, four bars and three assist labels. FixedUpdate needs selectCarCamera and the UI
 * references set, either on the component or by Main, which looks them up by scene object name.
 */
using UnityEngine;

[System.Serializable]
public class CarsDataBackup : MonoBehaviour {

	/// <summary>
	/// Power, top speed, acceleration and brake values are never read from PlayerPrefs here, so
	/// they hold only the values set on the component.
	/// </summary>
	public float power500abarth;
	public float powerMiniCooper;
	public float powerBMW135i;
	public float powerFiesta;
	
	public float velMax500abarth;
	public float velMaxMiniCooper;
	public float velMaxBMW135i;
	public float velMaxFiesta;
	
	public float accel500abarth;
	public float accelMiniCooper;
	public float accelBMW135i;
	public float accelFiesta;
	
	public float brake500abarth;
	public float brakeMiniCooper;
	public float brakeBMW135i;
	public float brakeFiesta;

	/// <summary>
	/// Drive layout codes are labelled by FixedUpdate as 0 front, 1 4WD and 2 rear. They stay 0
	/// until Refresh reads PlayerPrefs, and a missing key also reads as 0.
	/// </summary>
	public int traction500abarth;
	public int tractionMiniCooper;
	public int tractionBMW135i;
	public int tractionFiesta;

	/// <summary>
	/// Assist codes for ABS, ESP and traction control are read with the same per-car key pattern; a
	/// missing key reads as 0, which is shown as Not installed.
	/// </summary>
	public int abs500abarth;
	public int absMiniCooper;
	public int absBMW135i;
	public int absFiesta;

	public int eSP500abarth;
	public int eSPMiniCooper;
	public int eSPBMW135i;
	public int eSPFiesta;

	public int tC500abarth;
	public int tCMiniCooper;
	public int tCBMW135i;
	public int tCFiesta;




	/// <summary>
	/// These scale ceilings are shared by all four cars. Each bar divides by one of them, so a zero
	/// ceiling gives a non-finite slider value.
	/// </summary>
	public float maxPower;
	public float maxVelMax;
	public float maxAccel;
	public float maxBrake;

	/// <summary>
	/// Brake upgrade levels as read in Refresh. Only 1 and 2 change a brake factor; other values
	/// leave the factor as set on the component.
	/// </summary>
	public int brakesPP500abarth;
	public int brakesPPMiniCooper;
	public int brakesPPBMW135i;
	public int brakesPPFiesta;
	public UILabel carName;
	public UISlider powerBar;
	public UISlider velMaxBar;
	public UISlider accelBar;
	public UISlider brakeBar;
	public UILabel tractionLabel;
	public UILabel aBSLabel;
	public UILabel eSPLabel;
	public UILabel tCLabel;
	/// <summary>
	/// Holds the selection that FixedUpdate reads on every step; if this reference is null,
	/// FixedUpdate throws.
	/// </summary>
	public SelectCarCamera selectCarCamera;
	// Use this for initialization
	void Start () {
		// Start runs before the first FixedUpdate, so the labels show the loaded codes from the
		// first physics step onward.
		Refresh();
	}
	/// <summary>
	/// Rewrites every bar and label on each physics step from the cached fields, so it follows
	/// camera selection changes without calling Refresh again.
	/// </summary>
	void FixedUpdate () {
		// An id matching none of the four branches leaves the screen showing the last matched car.
		if(selectCarCamera.selectedCar == "500abarth")//1
		{
			carName.text = "500 Albarth";
			powerBar.sliderValue = power500abarth / maxPower;
			velMaxBar.sliderValue = velMax500abarth / maxVelMax;
			accelBar.sliderValue = accel500abarth / maxAccel;
			// Brake bar value is top speed times brake factor over maxBrake. Example: 180 × 1.3 /
			// 400 = 0.585.
			brakeBar.sliderValue = velMax500abarth * brake500abarth / maxBrake;	
			// Traction codes outside 0 to 2 leave the previous car's label text in place.
			if(traction500abarth == 0) tractionLabel.text = "Front";
			else if(traction500abarth == 1) tractionLabel.text = "4WD";
			else if(traction500abarth == 2) tractionLabel.text = "Rear";
			// Only codes 0 and 1 are labelled here; other codes leave the label unchanged.
			if(abs500abarth == 0) aBSLabel.text = "Not installed";
			else if(abs500abarth == 1) aBSLabel.text = "Installed";
			if(eSP500abarth == 0) eSPLabel.text = "Not installed";
			else if(eSP500abarth == 1) eSPLabel.text = "Installed";
			if(tC500abarth == 0) tCLabel.text = "Not installed";
			else if(tC500abarth == 1) tCLabel.text = "Installed";
		}
		// These are separate ifs rather than else-ifs, but the four ids all differ, so at most one
		// block runs per step.
		if(selectCarCamera.selectedCar == "MiniCooper")//2
		{
			carName.text = "Cuper Hot S";
			powerBar.sliderValue = powerMiniCooper / maxPower;
			velMaxBar.sliderValue = velMaxMiniCooper / maxVelMax;
			accelBar.sliderValue = accelMiniCooper / maxAccel;
			brakeBar.sliderValue = velMaxMiniCooper * brakeMiniCooper / maxBrake;				
			if(tractionMiniCooper == 0) tractionLabel.text = "Front";
			else if(tractionMiniCooper == 1) tractionLabel.text = "4WD";
			else if(tractionMiniCooper == 2) tractionLabel.text = "Rear";
			if(absMiniCooper == 0) aBSLabel.text = "Not installed";
			else if(absMiniCooper == 1) aBSLabel.text = "Installed";
			if(eSPMiniCooper == 0) eSPLabel.text = "Not installed";
			else if(eSPMiniCooper == 1) eSPLabel.text = "Installed";
			if(tCMiniCooper == 0) tCLabel.text = "Not installed";
			else if(tCMiniCooper == 1) tCLabel.text = "Installed";

		}
		if(selectCarCamera.selectedCar == "BMW135i")//3
		{
			carName.text = "Beemer 135i";
			powerBar.sliderValue = powerBMW135i / maxPower;
			velMaxBar.sliderValue = velMaxBMW135i / maxVelMax;
			accelBar.sliderValue = accelBMW135i / maxAccel;
			brakeBar.sliderValue = velMaxBMW135i * brakeBMW135i / maxBrake;
			if(tractionBMW135i == 0) tractionLabel.text = "Front";
			else if(tractionBMW135i == 1) tractionLabel.text = "4WD";
			else if(tractionBMW135i == 2) tractionLabel.text = "Rear";
			if(absBMW135i == 0) aBSLabel.text = "Not installed";
			else if(absBMW135i == 1) aBSLabel.text = "Installed";
			if(eSPBMW135i == 0) eSPLabel.text = "Not installed";
			else if(eSPBMW135i == 1) eSPLabel.text = "Installed";
			if(tCBMW135i == 0) tCLabel.text = "Not installed";
			else if(tCBMW135i == 1) tCLabel.text = "Installed";
		}
		if(selectCarCamera.selectedCar == "Fiesta")//4
		{
			carName.text = "Fyesta WRC";
			powerBar.sliderValue = powerFiesta / maxPower;
			velMaxBar.sliderValue = velMaxFiesta / maxVelMax;
			accelBar.sliderValue = accelFiesta / maxAccel;
			brakeBar.sliderValue = velMaxFiesta * brakeFiesta / maxBrake;
			if(tractionFiesta == 0) tractionLabel.text = "Front";
			else if(tractionFiesta == 1) tractionLabel.text = "4WD";
			else if(tractionFiesta == 2) tractionLabel.text = "Rear";
			if(absFiesta == 0) aBSLabel.text = "Not installed";
			else if(absFiesta == 1) aBSLabel.text = "Installed";
			if(eSPFiesta == 0) eSPLabel.text = "Not installed";
			else if(eSPFiesta == 1) eSPLabel.text = "Installed";
			if(tCFiesta == 0) tCLabel.text = "Not installed";
			else if(tCFiesta == 1) tCLabel.text = "Installed";
		}

	}
	/// <summary>
	/// Multiplies the brake fields in place, so each call compounds the bonus. Example: two calls
	/// at level 2 give × 1.7 × 1.7 = × 2.89.
	/// </summary>
	public void Refresh()
	{
		// Keys are the car id followed by a fixed suffix, matching the names CarsData builds from
		// selectedCar; any missing key reads as 0.
		traction500abarth = PlayerPrefs.GetInt("500abarthTraction");
		tractionMiniCooper = PlayerPrefs.GetInt("MiniCooperTraction");
		tractionBMW135i = PlayerPrefs.GetInt("BMW135iTraction");
		tractionFiesta = PlayerPrefs.GetInt("FiestaTraction");
		
		abs500abarth = PlayerPrefs.GetInt("500abarthABS");
		absMiniCooper = PlayerPrefs.GetInt("MiniCooperABS");
		absBMW135i = PlayerPrefs.GetInt("BMW135iABS");
		absFiesta = PlayerPrefs.GetInt("FiestaABS");
		
		eSP500abarth = PlayerPrefs.GetInt("500abarthESP");
		eSPMiniCooper = PlayerPrefs.GetInt("MiniCooperESP");
		eSPBMW135i = PlayerPrefs.GetInt("BMW135iESP");
		eSPFiesta = PlayerPrefs.GetInt("FiestaESP");
		
		tC500abarth = PlayerPrefs.GetInt("500abarthTC");
		tCMiniCooper = PlayerPrefs.GetInt("MiniCooperTC");
		tCBMW135i = PlayerPrefs.GetInt("BMW135iTC");
		tCFiesta = PlayerPrefs.GetInt("FiestaTC");

		// The scaled brake field is later multiplied by top speed in FixedUpdate for the brake
		// bar. Example: a brake of 1.0 at level 1 becomes 1.3.
		brakesPP500abarth = PlayerPrefs.GetInt("500abarthBrakes");
		if(brakesPP500abarth == 1) brake500abarth *= 1.3f;
		else if(brakesPP500abarth == 2) brake500abarth *= 1.7f;
		
		brakesPPMiniCooper = PlayerPrefs.GetInt("MiniCooperBrakes");
		if(brakesPPMiniCooper == 1) brakeMiniCooper *= 1.3f;
		else if(brakesPPMiniCooper == 2) brakeMiniCooper *= 1.7f;
		
		brakesPPBMW135i = PlayerPrefs.GetInt("BMW135iBrakes");
		if(brakesPPBMW135i == 1) brakeBMW135i *= 1.3f;
		else if(brakesPPBMW135i == 2) brakeBMW135i *= 1.7f;
		
		brakesPPFiesta = PlayerPrefs.GetInt("FiestaBrakes");
		if(brakesPPFiesta == 1) brakeFiesta *= 1.3f;
		else if(brakesPPFiesta == 2) brakeFiesta *= 1.7f;

	}
	/// <summary>
	/// Finds the scene objects by name; any missing one makes GetComponent throw on a null
	/// reference.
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
		// The camera supplies selectedCar, which FixedUpdate compares against the four ids on
		// every step.
		selectCarCamera = GameObject.Find ("Main Camera").GetComponent(typeof(SelectCarCamera)) as SelectCarCamera;
	}
}
