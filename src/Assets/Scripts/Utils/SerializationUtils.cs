/*
 * Declares the SerializationUtils class, which has no fields or methods.
 */
using System.Xml.Serialization;

namespace Assets.Scripts.Utils
{
    class SerializationUtils
    {
    }


}
