// Stand-in for NGUI's UILabel: keeps the text the game sets (the Player's screen prints it).
public class UILabel : UIWidget
{
	public string text = "";
}
