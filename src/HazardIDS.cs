/// <summary>
/// Lists stage hazard identifiers, with None at zero meaning no hazard.
/// </summary>
public enum HazardIDS
{
    None,
    Saw1,
    Rolodrill,
    Saw2,
    Viking,
    Rollercoaster,
    Hat,
    Laser,
    Sidefire,
    SawCar,
    SideCar,
    ShockBall,
}
