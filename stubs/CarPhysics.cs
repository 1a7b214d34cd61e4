// Stand-in for the vehicle-physics package (CarControl, CarSound, CarDamage, CarSettings,
// CamSmoothFollow): the fields that the game reads and writes. The driving itself is the
// engine's physics and is not rebuilt.
using UnityEngine;

public class CarFriction { public float gripRange = 1; }

public class CarControl : MonoBehaviour
{
	public float motorInput, handbrakeInput, brakeInput, steerInput;
	public float motorMax = 10, motorPerformancePeak = 5, motorBalance = 0.5f, brakeForceFactor = 1;
	public CarFriction ForwardWheelFriction = new CarFriction(), SidewaysWheelFriction = new CarFriction();
}

public class CarSound : MonoBehaviour { public float engineRPM; public int currentGear; }
public class CarDamage : MonoBehaviour { public float multiplier = 1; }
public class CarSettings : MonoBehaviour { public int mainTractionAxle; public bool abs, esp, tc; }

public class CamSmoothFollow : MonoBehaviour
{
	public float distance = 5, height = 2, targetHeightRatio = 0.5f, heightDamping = 2, rotationDamping = 3, velocityDamping = 1;
}
