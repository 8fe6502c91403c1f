/*
 * Hook that receives an XmlLoadContext and XmlNodeMeta through OnXmlLoaded.
 */
namespace ModLibrary;

public interface IXmlPostLoad
{
    void OnXmlLoaded(XmlLoadContext context, XmlNodeMeta meta);
}
