// Stand-in for the UnityStandardAssets.Characters.FirstPerson namespace, which src only imports: an empty declaration makes it exist.
namespace UnityStandardAssets.Characters.FirstPerson { }
