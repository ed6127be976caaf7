// Stand-in for InControl's BindingListenOptions: named by src's BindingSourceListener interface; the game binds through its own BindingController.
namespace InControl
{
	public class BindingListenOptions
	{
	}
}
