// Stand-in for the Realistic Car Controller's settings: the steering flags the control choice sets.
public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
