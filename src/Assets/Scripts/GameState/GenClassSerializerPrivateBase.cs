// The game's text-template base of GenClassSerializerPrivate (missing from src): the same text collector as the public template's.
namespace Assets.Scripts.GameState {
	public class GenClassSerializerPrivateBase : GenClassSerializerPublicBase {
	}
}
