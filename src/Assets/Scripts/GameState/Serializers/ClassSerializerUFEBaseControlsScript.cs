/*
 * Pairs UFEBaseControlsScript with SerializedDataUFEBaseControlsScript through the generic
 * PrivateClassSerializer base, which supplies all behaviour.
 */
using Assets.Scripts.GameState.Serializers;
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers
{
	/// <summary>
	/// Preserve keeps Unity's code stripping from removing this class.
	/// </summary>
	[Preserve]
	public class ClassSerializerUFEBaseControlsScript : PrivateClassSerializer<UFEBaseControlsScript, SerializedDataUFEBaseControlsScript, ClassSerializerUFEBaseControlsScript>
	{
		public ClassSerializerUFEBaseControlsScript()
		{
		}
	}
}
