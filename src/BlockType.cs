/// <summary>
/// Lists block input modes: none, hold back, auto block, holding one of twelve buttons, or
/// disabled.
/// </summary>
public enum BlockType
{
      None 
    , HoldBack 
    , AutoBlock
    , HoldButton1
    , HoldButton2
    , HoldButton3
    , HoldButton4
    , HoldButton5
    , HoldButton6
    , HoldButton7
    , HoldButton8
    , HoldButton9
    , HoldButton10
    , HoldButton11
    , HoldButton12
    , Disabled
}
