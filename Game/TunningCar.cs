/*
 * Applies the player's saved upgrades for the selected car to the Player object's physics and
 * control components, once, at Start. Upgrade levels are read from PlayerPrefs under keys joining
 * the car name and the upgrade name, and each level then scales or sets values on CarControl,
 * CarSettings, CarDamage, ApplyDamage, the Rigidbody, the four WheelColliders and the
 * StatusManager. statusManager is filled only by Main, so Main or the inspector must provide it
 * before Start whenever nitro is installed.
 */
using UnityEngine;


[System.Serializable]
public class TunningCar : MonoBehaviour
{
	/// <summary>
	/// The upgrade levels below are read in Start; a missing PlayerPrefs key reads as 0, which
	/// leaves that part stock.
	/// </summary>
	public string selectedCar;
	public int nitro;
	public int tires;
	public int shield;
	public int turbo;
	public int pistons;
	public int flywheel;
	public int traction;
	public int exhaust;
	public int chip;
	public int camshaft;
	public int lightening;
	public int suspensionHeight;
	public int suspensionStiffness;
	public int brakes;
	public int aBS;
	public int tC;
	public int eSP;
	public CarControl carControl;
	public CarSound carSound;
	public CarDamage carDamage;
	public ApplyDamage applyDamage;
	public StatusManager statusManager;
	public CarSettings carSettings;
	public GameObject player;
	public Rigidbody rigidBody;
	
	public WheelCollider wheelColliderFR;
	public WheelCollider wheelColliderFL;
	public WheelCollider wheelColliderRR;
	public WheelCollider wheelColliderRL;
	
    public TunningCar()
    {
    }

    public virtual void Start()
    {
		selectedCar=PlayerPrefs.GetString("selectedCar");
		
		// Keys join car name and upgrade, so a car saved as CarA reads CarANitro.
		nitro=PlayerPrefs.GetInt(selectedCar+"Nitro");
		tires=PlayerPrefs.GetInt(selectedCar+"Tires");
		shield=PlayerPrefs.GetInt(selectedCar+"Shield");
		turbo=PlayerPrefs.GetInt(selectedCar+"Turbo");
		pistons=PlayerPrefs.GetInt(selectedCar+"Pistons");
		flywheel=PlayerPrefs.GetInt(selectedCar+"Flywheel");
		traction=PlayerPrefs.GetInt(selectedCar+"Traction");
		exhaust=PlayerPrefs.GetInt(selectedCar+"Exhaust");
		chip=PlayerPrefs.GetInt(selectedCar+"Chip");
		camshaft=PlayerPrefs.GetInt(selectedCar+"Camshaft");
		lightening=PlayerPrefs.GetInt(selectedCar+"Lightening");
		suspensionHeight=PlayerPrefs.GetInt(selectedCar+"SuspensionHeight");
		suspensionStiffness=PlayerPrefs.GetInt(selectedCar+"SuspensionStiffness");
		brakes=PlayerPrefs.GetInt(selectedCar+"Brakes");
		aBS=PlayerPrefs.GetInt(selectedCar+"ABS");
		tC=PlayerPrefs.GetInt(selectedCar+"TC");
		eSP=PlayerPrefs.GetInt(selectedCar+"ESP");
		
		// GameObject.Find returns null when no object has that name, so a missing Player or wheel
		// object fails at the following GetComponent call.
		player = GameObject.Find("Player");
		carControl = (CarControl) player.GetComponent(typeof(CarControl));
		carSound = (CarSound) player.GetComponent(typeof(CarSound));
		carDamage = (CarDamage) player.GetComponent(typeof(CarDamage));
		// ApplyDamage is searched for on the Player and all of its children.
		applyDamage = (ApplyDamage) player.GetComponentInChildren(typeof(ApplyDamage));
		carSettings = (CarSettings) player.GetComponent(typeof(CarSettings));
		rigidBody = player.rigidbody;
		
		wheelColliderFL = (WheelCollider) GameObject.Find("WheelFL").GetComponent(typeof(WheelCollider));
		wheelColliderFR = (WheelCollider) GameObject.Find("WheelFR").GetComponent(typeof(WheelCollider));
		wheelColliderRR = (WheelCollider) GameObject.Find("WheelRR").GetComponent(typeof(WheelCollider));
		wheelColliderRL = (WheelCollider) GameObject.Find("WheelRL").GetComponent(typeof(WheelCollider));
		
		
		// Implementation of tunning options
		if (nitro>0)
		{
			// Levels are exclusive: level 2 scales waste time by 0.7 and charge time by 1.5, level
			// 3 by 0.4 and 2; any other positive level installs nothing.
			if (nitro==1)
			{
				statusManager.isNitroInstalled = true;
			}
			if (nitro==2)
			{
				statusManager.isNitroInstalled = true;
				statusManager.nitroWasteTime = statusManager.nitroWasteTime*0.7f;
				statusManager.nitroChargeTime = statusManager.nitroChargeTime*1.5f;
			}
			if (nitro==3)
			{
				statusManager.isNitroInstalled = true;
				statusManager.nitroWasteTime = statusManager.nitroWasteTime*0.4f;
				statusManager.nitroChargeTime = statusManager.nitroChargeTime*2;
			}
		}
		
		// Turbo, flywheel, exhaust, chip and camshaft multiply the same two motor values in turn,
		// so their factors compound: turbo 3 with camshaft 2 gives 1.08 times 1.08, about 1.166 of
		// the stock motorMax, and running Start again would compound further.
		if (turbo>0)
		{
			if (turbo==1)
			{
				carControl.motorMax = carControl.motorMax*1.02f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.02f;
			}
			if (turbo==2)
			{
				carControl.motorMax = carControl.motorMax*1.05f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.05f;
			}
			if (turbo==3)
			{
				carControl.motorMax = carControl.motorMax*1.08f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.08f;
			}
		}
		
		if (pistons>0)
		{
		}
		
		if (flywheel>0)
		{
			if (flywheel==1)
			{
				carControl.motorMax = carControl.motorMax*1.01f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.01f;
			}
		}
		
		if (exhaust>0)
		{
			if (exhaust==1)
			{
				carControl.motorMax = carControl.motorMax*1.01f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.01f;
			}
			if (exhaust==2)
			{
				carControl.motorMax = carControl.motorMax*1.02f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.02f;
			}
			if (exhaust==3)
			{
				carControl.motorMax = carControl.motorMax*1.03f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.03f;
			}
		}
		
		if (chip>0)
		{
			if (chip==1)
			{
				carControl.motorMax = carControl.motorMax*1.01f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.01f;
			}
		}
		
		if (camshaft>0)
		{
			if (camshaft==1)
			{
				carControl.motorMax = carControl.motorMax*1.04f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.04f;
			}
			if (camshaft==2)
			{
				carControl.motorMax = carControl.motorMax*1.08f;
				carControl.motorPerformancePeak = carControl.motorPerformancePeak*1.08f;
			}
		}
		
		// Tire grip is added rather than multiplied: level 2 raises forward gripRange by 1.5 and
		// sideways by 1.
		if (tires>0)
		{
			if (tires==1)
			{
				carControl.ForwardWheelFriction.gripRange = carControl.ForwardWheelFriction.gripRange + 1;
				carControl.SidewaysWheelFriction.gripRange = carControl.SidewaysWheelFriction.gripRange + 0.5f;
			}
			if (tires==2)
			{
				carControl.ForwardWheelFriction.gripRange = carControl.ForwardWheelFriction.gripRange + 1.5f;
				carControl.SidewaysWheelFriction.gripRange = carControl.SidewaysWheelFriction.gripRange + 1;
			}
		}
		
		// Each shield level scales mass up and both damage factors down, and the mass change
		// stacks with lightening below: shield 3 with lightening 3 leaves mass at 1.2 times 0.8,
		// or 0.96 of stock.
		if (shield>0)
		{
			if (shield==1)
			{
				rigidBody.mass = rigidBody.mass*1.1f;
				applyDamage.fragilidad = applyDamage.fragilidad*0.8f;
				carDamage.multiplier = carDamage.multiplier*0.9f;
			}
			if (shield==2)
			{
				rigidBody.mass = rigidBody.mass*1.15f;
				applyDamage.fragilidad = applyDamage.fragilidad*0.7f;
				carDamage.multiplier = carDamage.multiplier*0.8f;
			}
			if (shield==3)
			{
				rigidBody.mass = rigidBody.mass*1.2f;
				applyDamage.fragilidad = applyDamage.fragilidad*0.5f;
				carDamage.multiplier = carDamage.multiplier*0.7f;
			}
		}
		
		// Traction 0 gives motorBalance 0.5 with mainTractionAxle 0, 1 gives 0.0 with axle 2, and
		// 2 gives 1 with axle 1; any other value keeps the existing settings.
		if (traction==1)
		{
			carControl.motorBalance=0.0f;
			carSettings.mainTractionAxle=2;
		}
		
		if (traction==0)
		{
			carControl.motorBalance=0.5f;
			carSettings.mainTractionAxle=0;
		}
		
		if (traction==2)
		{
			carControl.motorBalance=1f;
			carSettings.mainTractionAxle=1;
		}
		
		if (lightening>0)
		{
			if (lightening==1)
				rigidBody.mass = rigidBody.mass*0.9f;
			if (lightening==2)
				rigidBody.mass = rigidBody.mass*0.85f;
			if (lightening==3)
				rigidBody.mass = rigidBody.mass*0.8f;
		}
		
		// Height level 1 sets an absolute distance of 0.18 on all four wheels instead of scaling
		// it; level 0 keeps the existing value.
		if (suspensionHeight==1)
		{
			wheelColliderFL.suspensionDistance = 0.18f;
			wheelColliderFR.suspensionDistance = 0.18f;
			wheelColliderRR.suspensionDistance = 0.18f;
			wheelColliderRL.suspensionDistance = 0.18f;
		}
		
		if (suspensionStiffness==1)
		{
			// JointSpring is a struct, so each spring is copied, its damper multiplied by 2.1 and
			// the copy written back; changing the copy alone would not reach the collider.
			JointSpring springFL = wheelColliderFL.suspensionSpring;
			springFL.damper = springFL.damper*2.1f;
			wheelColliderFL.suspensionSpring = springFL;
			JointSpring springFR = wheelColliderFR.suspensionSpring;
			springFR.damper = springFR.damper*2.1f;
			wheelColliderFR.suspensionSpring = springFR;
			JointSpring springRR = wheelColliderRR.suspensionSpring;
			springRR.damper = springRR.damper*2.1f;
			wheelColliderRR.suspensionSpring = springRR;
			JointSpring springRL = wheelColliderRL.suspensionSpring;
			springRL.damper = springRL.damper*2.1f;
			wheelColliderRL.suspensionSpring = springRL;
		}
		
		// Brake levels 1 and 2 scale brakeForceFactor by 1.3 and 1.7; other levels leave it
		// unchanged.
		if (brakes>0)
		{
			if (brakes==1)
				carControl.brakeForceFactor=carControl.brakeForceFactor*1.3f;
			if (brakes==2)
				carControl.brakeForceFactor=carControl.brakeForceFactor*1.7f;
		}
		
		// Each driving aid is switched on only for level 1; any other value leaves the existing
		// flag as it was, true or false.
		if (aBS==1)
			carSettings.abs=true;
		if (tC==1)
			carSettings.tc=true;
		if (eSP==1)
			carSettings.esp=true;
    }
    
    public virtual void Main()
    {
    	// The only assignment of statusManager, taken from this same object; the nitro branch of
    	// Start dereferences it.
    	statusManager = (StatusManager) GetComponent(typeof(StatusManager));
    }
}
