/*
 * XML wrapper holding a single integer read from its Value attribute.
 */
using System.Xml.Serialization;

namespace ModLibrary.Valdetor
{
    public class IntegerReference
    {
        [XmlAttribute("Value")]
        public int Value;
    }
}
