// Stand-ins for namespaces that the game's scripts name only in a `using` (no type of theirs is used): an empty declaration makes each exist.
namespace DG.Tweening { }
namespace I2.Loc { }
namespace UniGig { }
namespace Thunder.Client { }
namespace UFE3D { }
namespace UnityEngineInternal { }
namespace Assets.Scripts.Network { }
namespace Assets.Scripts.Replays { }
namespace Assets.Scripts.GameTransport { }
namespace Assets.Scripts.GameState.NetworkProtocol { }
namespace Assets.Scripts.ClientLogic.CommandBuffer { }
