/*
 * Reads XML data files into library objects through XmlSerializer. Serializers are built with
 * attribute overrides from SetElementChoices and cached per type and root element, and new choices
 * clear both caches. Asset bundles are read as an XDocument, and each child element is
 * deserialized as the asset type registered under its name, so InitTypes must run first. Metadata
 * read from the file is then bound to each object by XmlPostLoadBinder.
 */
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ModLibrary;

public static class XmlLoader
{
    /// <summary>
    /// Maps an element's local name to the ModAsset subtype that handles it. InitTypes fills it.
    /// </summary>
    private static readonly Dictionary<string, Type> assetTypesByElementName = new(StringComparer.Ordinal);
    /// <summary>
    /// For each type and member, the element names allowed in the XML and the item type each name
    /// produces.
    /// </summary>
    private static readonly Dictionary<(Type Declaring, string Member), XmlAttributes> elementChoices = new();
    private static XmlAttributeOverrides overrides;
    private static readonly Dictionary<(Type Type, XName? Root), XmlSerializer> serializers = new();

    /// <summary>
    /// A later call for the same type and member replaces the earlier choices. Clearing the caches
    /// makes the next serializer include them.
    /// </summary>
    public static void SetElementChoices(
        Type declaringType,
        string memberName,
        IEnumerable<(string ElementName, Type ItemType)> choices)
    {
        var attributes = new XmlAttributes();

        foreach (var (elementName, itemType) in choices)
        {
            attributes.XmlElements.Add(new XmlElementAttribute(elementName, itemType));
        }

        elementChoices[(declaringType, memberName)] = attributes;
        overrides = null;         // invalidate cached overrides
        serializers.Clear();      // invalidate cached serializers
    }

    /// <summary>
    /// Rebuilt from every registered choice on the first read after it is cleared.
    /// </summary>
    private static XmlAttributeOverrides? Overrides
    {
        get
        {
            if (overrides != null)
            {
                return overrides;
            }

            overrides = new XmlAttributeOverrides();
            foreach (var ((type, member), attributes) in elementChoices)
            {
                overrides.Add(type, member, attributes);
            }
            
            return overrides;
        }
    }
    
    /// <summary>
    /// Cached by type and root name, so one asset type read under two element names gets two
    /// serializers. A null root keeps the type's own root.
    /// </summary>
    private static XmlSerializer GetSerializer(Type type, XName? rootElement = null)
    {
        if (serializers.TryGetValue((type, rootElement), out var cached))
        {
            return cached;
        }
        
        XmlRootAttribute? root = null;
        if (rootElement != null)
        {
            root = new XmlRootAttribute(rootElement.LocalName);
            if (!string.IsNullOrEmpty(rootElement.NamespaceName))
            {
                root.Namespace = rootElement.NamespaceName;
            }
        }
        
        cached = new XmlSerializer(
            type,
            Overrides,
            Type.EmptyTypes,
            root,
            null);

        serializers[(type, rootElement)] = cached;
        return cached;
    }

    /// <summary>
    /// Clears the map first. If two types share an element name, the later one found replaces the
    /// earlier.
    /// </summary>
    public static void InitTypes()
    {
        assetTypesByElementName.Clear();
        
        foreach (var (elementName, type) in DiscoverableElementAttribute
                     .Discover<ModAssetAttribute>(typeof(ModAsset)))
        {
            assetTypesByElementName[elementName] = type;
        }
    }

    /// <summary>
    /// Returns default for a missing file or a failed read. OnDataLoad runs before the source paths
    /// are set, and a bundle stamps its path on every asset it holds.
    /// </summary>
    public static T? Load<T>(string filePath, Mod mod) where T : ILibraryData
    {
        if (!TryDeserialize<T>(filePath, out var item))
        {
            return default;
        }

        item?.OnDataLoad(mod);

        if (item is AssetBundle bundle)
        {
            bundle.SourceFilePath = filePath;
            foreach (var asset in bundle.Assets)
            {
                asset.SourceFilePath = filePath;
            }
        }
        else if (item is ModAsset asset)
        {
            asset.SourceFilePath = filePath;
        }

        return item;
    }

    /// <summary>
    /// Any exception is logged at error level, with its inner chain at debug level, and turned into
    /// false. A null result also gives false.
    /// </summary>
    private static bool TryDeserialize<T>(string filePath, out T result)
    {
        void RecurseInnerExceptions(Exception exc)
        {
            if (exc == null!)
            {
                return;
            }
        
            Log.Debug(exc.Message);
            RecurseInnerExceptions(exc.InnerException);
        }
        
        try
        {
            result = Deserialize<T>(filePath);
            return result != null!;
        }
        catch (Exception exc)
        {
            Log.Error(exc.Message);
            RecurseInnerExceptions(exc.InnerException);
            
            result = default;
            return false;
        }
    }

    private static T? Deserialize<T>(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return default;
        }

        if (typeof(T) == typeof(AssetBundle))
        {
            return (T)(object)DeserializeAssetBundle(filePath);
        }
        
        // Metadata is read before deserializing and bound afterwards, with the same overrides as
        // the serializer.
        var meta = XmlPostLoadBinder.ReadMetadata(filePath);
        var serializer = GetSerializer(typeof(T));

        using var stream = File.OpenRead(filePath);
        if (serializer.Deserialize(stream) is not T result)
        {
            return default;
        }

        XmlPostLoadBinder.Bind(result, meta, filePath, Overrides);
        return result;
    }

    private static AssetBundle? DeserializeAssetBundle(string filePath)
    {
        // Loading keeps line info on the nodes.
        var doc = XDocument.Load(filePath, LoadOptions.SetLineInfo);
        if (doc.Root == null)
        {
            return null;
        }

        var meta = XmlPostLoadBinder.ReadMetadata(doc);
        var rootSerializer = GetSerializer(typeof(AssetBundle));

        using var reader = doc.Root.CreateReader();
        if (rootSerializer.Deserialize(reader) is not AssetBundle bundle)
        {
            return null;
        }

        // childIndex goes up for every element, skipped ones included, so each element stays
        // paired with the metadata entry at the same position.
        var children = meta.Children;
        var childIndex = 0;

        foreach (var childElement in doc.Root.Elements())
        {
            var childMeta = children[childIndex++];
            // Elements with no registered asset type are left out of the bundle.
            if (!assetTypesByElementName.TryGetValue(childElement.Name.LocalName, out var assetType))
            {
                continue;
            }

            // The child's own element name is used as the root, so an asset type can be read under
            // the name it was registered with.
            var childSerializer = GetSerializer(assetType, childElement.Name);
            using var childReader = childElement.CreateReader();
            if (childSerializer.Deserialize(childReader) is not ModAsset asset)
            {
                continue;
            }

            bundle.Assets.Add(asset);
            XmlPostLoadBinder.Bind(asset, childMeta, filePath, Overrides);
        }

        // The bundle is bound last, after all its assets have been added and bound.
        XmlPostLoadBinder.Bind(bundle, meta, filePath, Overrides);
        return bundle;
    }
}
