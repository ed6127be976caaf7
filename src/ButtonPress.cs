/// <summary>
/// Names seventeen inputs: four directions, eight pad buttons, three numbered extras, Select and
/// Start.
/// </summary>
public enum ButtonPress
{ 
      Foward
    , Back
    , Up
    , Down
    , X
    , Y
    , LB
    , A
    , B
    , RB
    , LT
    , RT
    , Button9
    , Button10
    , Button11
    , Select
    , Start
}
