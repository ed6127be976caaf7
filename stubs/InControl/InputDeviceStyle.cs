// Stand-in for InControl's InputDeviceStyle: the controller families src tells apart (Unknown for the keyboard and no device).
namespace InControl
{
	public enum InputDeviceStyle
	{
		Unknown,
		Xbox360,
		XboxOne,
		PlayStation2,
		PlayStation3,
		PlayStation4,
		PlayStationVita,
		PlayStationMove
	}
}
