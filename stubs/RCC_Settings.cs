// Stand-in for the car controller's settings: the two steering flags that the game sets.
public class RCC_Settings {
	public static RCC_Settings instance { get; } = new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
