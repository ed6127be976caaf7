/*
 * Contracts for game-state serialization: SerializedState wraps a list of SerializedObject, and
 * serializers work against a GameStateCollector that the caller passes in.
 */
using System;
using System.Collections.Generic;


namespace Assets.Scripts.GameState
{
    /// <summary>
    /// Enumeration representing the different types of value 
    /// for a given member.
    /// </summary>
    public enum MemberValueKind
    {
        Value,
        Object,
        List,
        ObjectList
    }

    public struct SerializedState
    {
        public List<SerializedObject> Objects;
    }

	/// <summary>
	/// The struct constraint together with a ref parameter lets an implementer fill the caller's
	/// struct in place instead of a copy.
	/// </summary>
	public interface IPrivateSerliazedClass<SerializedDataStruct> where SerializedDataStruct : struct
	{
		void WriteClassSerializedData(ref SerializedDataStruct data, GameStateCollector collector);
	}


    public interface IClassSerializer
    {
        void Serialize(object obj, GameStateCollector collector);
        object NewDataList();
    }

    public interface IGenClassSerializer
    {
        string TransformText();
    }
}
