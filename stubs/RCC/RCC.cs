// Stand-in for the car controller asset (RCC_*) that the scripts drive: the fields they read and
// write, and methods that do a plain visible thing. The host sets speed and steering; nothing
// here simulates a car.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float maxspeed = 220;
	public float speed;
	public float engineTorque = 2000;
	public bool useTurbo;
	public bool ISCruiseON;
	public WheelCollider FrontLeftWheelCollider;
	public bool engineRunning;
	public bool indicatorsOn;
	public float cruiseSpeed;

	/// <summary>Holds the current speed as the cruise speed while cruise is on.</summary>
	public void SpeedChange()
	{
		cruiseSpeed = ISCruiseON ? speed : 0;
	}

	public void DisableAllindicators()
	{
		indicatorsOn = false;
	}
}

public class RCC_Camera : MonoBehaviour
{
	public float distance = 6;
	public float height = 2;
}

public class RCC_Settings
{
	public enum BehaviorType { Simulator, Racing, Drift }

	public static RCC_Settings instance = new RCC_Settings();
	public static RCC_Settings Instance { get { return instance; } }

	public BehaviorType behaviorType;
}

public class RCC_MobileButtons : MonoBehaviour
{
	public RCC_UIController brakeButton;
}

/// <summary>A held pedal button of the mobile controls.</summary>
public class RCC_UIController : MonoBehaviour
{
	public bool pressing;

	/// <summary>Cruise holds the gas pedal down; calling again lets it go.</summary>
	public void onCruise()
	{
		pressing = !pressing;
	}
}

public class RCC_UIDashboardButton : MonoBehaviour
{
	public enum ButtonType { Start }

	public ButtonType _buttonType;

	/// <summary>The Start button starts the engine of the car in the scene.</summary>
	public void OnClicked()
	{
		if (_buttonType == ButtonType.Start)
			FindObjectOfType<RCC_CarControllerV3>().engineRunning = true;
	}
}
