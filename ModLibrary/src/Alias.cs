/*
 * Names another keyed asset by Id and resolves it lazily through ModLoader.Get on first access.
 */
using System.Xml.Serialization;

namespace ModLibrary;

public class Alias<T> where T : class, IKeyed
{
    [XmlAttribute("Id")]
    public string Id { get; set; } = string.Empty;

    private T? be;

    public bool IsValid()
    {
        return !string.IsNullOrEmpty(Id);
    }

    public T? Asset
    {
        get
        {
            if (!IsValid())
            {
                return null;
            }

            // Only a non-null result is cached, so a failed lookup is retried on each access.
            if (be == null)
            {
                be = ModLoader.Get<T>(Id);
            }

            return be;
        }
    }
}
