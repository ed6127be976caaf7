// Stand-in for InControl's InControl.NativeProfile namespace, which src only imports; one placeholder type keeps it defined.
namespace InControl.NativeProfile
{
	internal static class NativeProfilePlaceholder
	{
	}
}
