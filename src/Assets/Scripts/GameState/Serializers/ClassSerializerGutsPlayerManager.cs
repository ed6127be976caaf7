/*
 * Binds the generic PrivateClassSerializer to GutsPlayerManager and its
 * SerializedDataGutsPlayerManager record; [Preserve] keeps Unity's code stripping from removing
 * the class.
 */
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
    [Preserve]
    public class ClassSerializerGutsPlayerManager : PrivateClassSerializer<GutsPlayerManager, SerializedDataGutsPlayerManager, ClassSerializerGutsPlayerManager>
    {
        public ClassSerializerGutsPlayerManager()
        {
        }
    }
}
