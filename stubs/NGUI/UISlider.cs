// Stand-in for NGUI's UISlider: a UIProgressBar the player moves.
public class UISlider : UIProgressBar
{
}
