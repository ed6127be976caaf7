/*
 * Serializes int arrays, bool arrays and NetworkingPlayer records with UnityEngine.Networking's
 * NetworkWriter and NetworkReader. An array is written as a ushort length followed by its
 * elements. A null array is written as length 0 and is read back as an empty array, never null.
 * Ints are sent as packed unsigned 32-bit values and cast back to int when read. Each reader must
 * take fields in exactly the order its writer emits them, because the stream carries no field
 * names.
 */
namespace Unity
{
    [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
    public class GeneratedNetworkCode
    {
        /// <summary>
        /// Sets nothing up, since every other member of the class is static.
        /// </summary>
        public GeneratedNetworkCode()
        {
            return;
        }
        
        public static void _WriteArrayInt32_None (UnityEngine.Networking.NetworkWriter writer, int[] value)
        {
            if(value == null)
            {
                writer.Write((ushort)0);
                return;
            }

            // The length goes out first, as two bytes, so the reader can size its array before
            // reading elements.
            ushort length = (ushort)value.Length;
            writer.Write(length);
            for(ushort index = 0; index < value.Length; index++)
            {
                // Casting to uint keeps the bit pattern, so -1 is sent as 4294967295 and the
                // reader's int cast turns it back into -1. The packed form is shortest for small
                // non-negative numbers.
                writer.WritePackedUInt32((uint)value[index]);
            }
        }
        
        /// <summary>
        /// Writes the same bytes as _WriteArrayInt32_None, so _ReadArrayInt32_None can read the
        /// output of either.
        /// </summary>
        public static void WriteInt32Array (UnityEngine.Networking.NetworkWriter writer, int[] value)
        {
            if(value == null)
            {
                writer.Write((ushort)0);
                return;
            }

            ushort length = (ushort)value.Length;
            writer.Write(length);
            for(ushort index = 0; index < value.Length; index++)
            {
                writer.WritePackedUInt32((uint)value[index]);
            }
        }
        
        /// <summary>
        /// Uses the same length-prefixed layout, with each element written as a bool.
        /// _ReadArrayBoolean_None reads it back.
        /// </summary>
        public static void _WriteArrayBoolean_None (UnityEngine.Networking.NetworkWriter writer, bool[] value)
        {
            if(value == null)
            {
                writer.Write((ushort)0);
                return;
            }

            ushort length = (ushort)value.Length;
            writer.Write(length);
            for(ushort index = 0; index < value.Length; index++)
            {
                writer.Write(value[index]);
            }
        }
        
        public static int[] _ReadArrayInt32_None (UnityEngine.Networking.NetworkReader reader)
        {
            // Reads the ushort length written by the matching array writer. A count of zero covers
            // both a null and an empty source array.
            int count = reader.ReadUInt16();
            if(count == 0)
            {
                return new int[0];
            }

            int[] returnValue = new int[count];
            for(int index = 0; index < count; index++)
            {
                returnValue[index] = (int)reader.ReadPackedUInt32();
            }
            return returnValue;
        }
        
        public static bool[] _ReadArrayBoolean_None (UnityEngine.Networking.NetworkReader reader)
        {
            // Reads the ushort length and then that many bools, mirroring _WriteArrayBoolean_None.
            int count = reader.ReadUInt16();
            if(count == 0)
            {
                return new bool[0];
            }

            bool[] returnValue = new bool[count];
            for(int index = 0; index < count; index++)
            {
                returnValue[index] = reader.ReadBoolean();
            }
            return returnValue;
        }
        
        /// <summary>
        /// Writes fifteen fields in a fixed order. _ReadNetworkingPlayer_None reads them back in
        /// that same order, so adding or reordering a field means changing both methods.
        /// </summary>
        public static void _WriteNetworkingPlayer_None (UnityEngine.Networking.NetworkWriter writer, NetworkingPlayer value)
        {
            writer.Write(value.id);
            writer.Write(value.playFabID);
            writer.WritePackedUInt32((uint)value.rankingPoints);
            writer.WritePackedUInt32((uint)value.rankingPointsOwned);
            writer.WritePackedUInt32((uint)value.coins);
            writer.WritePackedUInt32((uint)value.coinsOwned);
            writer.WritePackedUInt32((uint)value.position);
            writer.Write(value.nickName);
            writer.Write(value.leagueName);
            writer.WritePackedUInt32((uint)value.victories);
            writer.WritePackedUInt32((uint)value.quits);
            writer.WritePackedUInt32((uint)value.defeats);
            writer.Write(value.isClient);
            writer.Write(value.isReceived);
            // The navigation enum is written as a full int, and the reader gets it back with
            // ReadInt32 and casts it to MainNavigation.
            writer.Write((int)value.currentNavigation);
            return;
        }
        
        public static NetworkingPlayer _ReadNetworkingPlayer_None (UnityEngine.Networking.NetworkReader reader)
        {
            // Object initializer assignments run left to right, so these reads happen in the same
            // field order the writer uses.
            return new NetworkingPlayer() {id = reader.ReadString(), playFabID = reader.ReadString(), rankingPoints = (int)reader.ReadPackedUInt32(), rankingPointsOwned = (int)reader.ReadPackedUInt32(), coins = (int)reader.ReadPackedUInt32(), coinsOwned = (int)reader.ReadPackedUInt32(), position = (int)reader.ReadPackedUInt32(), nickName = reader.ReadString(), leagueName = reader.ReadString(), victories = (int)reader.ReadPackedUInt32(), quits = (int)reader.ReadPackedUInt32(), defeats = (int)reader.ReadPackedUInt32(), isClient = reader.ReadBoolean(), isReceived = reader.ReadBoolean(), currentNavigation = (MainNavigation)reader.ReadInt32()};
        }
    
    }

}
