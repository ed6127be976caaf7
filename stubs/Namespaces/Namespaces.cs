// Stand-ins for namespaces that the game's scripts name only in a `using` (no type of theirs is used): each gets one empty placeholder type so the namespace exists.
namespace DG.Tweening { internal static class Namespace { } }
namespace I2.Loc { internal static class Namespace { } }
namespace UniGig { internal static class Namespace { } }
namespace Thunder { internal static class Namespace { } }
namespace Thunder.Client { internal static class Namespace { } }
namespace UFE3D { internal static class Namespace { } }
namespace UnityEngineInternal { internal static class Namespace { } }
namespace Assets.Scripts.Network { internal static class Namespace { } }
namespace Assets.Scripts.Replays { internal static class Namespace { } }
namespace Assets.Scripts.GameTransport { internal static class Namespace { } }
namespace Assets.Scripts.GameState.NetworkProtocol { internal static class Namespace { } }
namespace Assets.Scripts.ClientLogic.CommandBuffer { internal static class Namespace { } }
