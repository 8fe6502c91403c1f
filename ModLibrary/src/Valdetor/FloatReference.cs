/*
 * XML wrapper holding a single float read from its Value attribute.
 */
using System.Xml.Serialization;

namespace ModLibrary.Valdetor
{
    public class FloatReference
    {
        [XmlAttribute("Value")]
        public float Value;
    }
}
