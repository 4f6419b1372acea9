// Stand-in for the car controller package's settings asset: the members that RCC_Useless reads.
public class RCC_Settings
{
    public static RCC_Settings Instance = new RCC_Settings();

    public enum BehaviorType { Simulator, Racing, SemiArcade, Drift, Fun, Custom }
    public BehaviorType behaviorType;
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
