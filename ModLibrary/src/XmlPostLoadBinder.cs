/*
 * Reads an XML file into a tree of XmlNodeMeta nodes that record attributes, leaf text, line
 * positions and sibling-indexed paths. It then walks an already built object graph alongside that
 * tree, so any object implementing IXmlPostLoad receives the node it came from. Each public field
 * or property becomes a contract (attribute, text, element or array) derived from the
 * System.Xml.Serialization attributes or from supplied overrides. Element and array contracts
 * claim children of the current node, and a per-node usage array lets each child be claimed by at
 * most one member. Callers run ReadMetadata first and pass its root to Bind.
 */
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ModLibrary;

public static class XmlPostLoadBinder
{
    /// <summary>
    /// Attribute and Text members never map to child elements, so BindObject skips them; only
    /// Element and Array lead to recursion.
    /// </summary>
    private enum XmlMemberMode
    {
        Attribute,
        Text,
        Element,
        Array
    }

    /// <summary>
    /// A null NamespaceUri makes the choice match a node of that name in any namespace.
    /// </summary>
    private sealed record ElementChoice(string ElementName, string? NamespaceUri);

    /// <summary>
    /// ElementChoices hold the item element names; ArrayWrappers hold the wrapper element name in
    /// Array mode and stay empty otherwise.
    /// </summary>
    private sealed record MemberContract(
        XmlMemberMode Mode,
        Func<object, object?> Getter,
        bool IsCollection,
        IReadOnlyList<ElementChoice> ElementChoices,
        IReadOnlyList<ElementChoice> ArrayWrappers)
    {
        public required Type MemberType { get; init; }
    }

    /// <summary>
    /// SetLineInfo is what lets CreateMeta record positions; without it HasLineInfo is false and
    /// LineNumber and LinePosition stay null.
    /// </summary>
    public static XmlNodeMeta ReadMetadata(string filePath)
    {
        var doc = XDocument.Load(filePath, LoadOptions.SetLineInfo);
        return ReadMetadata(doc);
    }

    public static XmlNodeMeta ReadMetadata(XDocument doc)
    {
        if (doc.Root == null)
            throw new XmlException("XML document does not have a root element.");

        // The root gets index 0 like any first sibling, so a root element named Mod yields the
        // path "/Mod[0]".
        return CreateMeta(doc.Root, parent: null, path: "/" + doc.Root.Name.LocalName + "[0]");
    }

    /// <summary>
    /// A null instance returns with no work done. One context carrying the file path and root node
    /// is shared by every hook in the graph.
    /// </summary>
    public static void Bind(object instance, XmlNodeMeta root, string filePath, XmlAttributeOverrides? overrides = null)
    {
        if (instance == null)
            return;

        var context = new XmlLoadContext
        {
            FilePath = filePath,
            Root = root
        };

        BindObject(instance, root, context, overrides);
    }

    private static XmlNodeMeta CreateMeta(XElement element, XmlNodeMeta? parent, string path)
    {
        // XElement implements IXmlLineInfo, so this cast succeeds even when no line info was
        // loaded.
        var lineInfo = (IXmlLineInfo)element;
        var attrs = new Dictionary<string, string>(StringComparer.Ordinal);

        // Keys are local names only, so two attributes that differ just by namespace collapse into
        // one entry and the later one wins.
        foreach (var attr in element.Attributes())
            attrs[attr.Name.LocalName] = attr.Value;

        string? text = null;
        // Text is kept only for elements without child elements, and whitespace-only content is
        // stored as null.
        if (!element.HasElements)
        {
            var value = element.Value;
            if (!string.IsNullOrWhiteSpace(value))
                text = value;
        }

        // Children starts empty and is replaced after recursion, because each child needs this
        // instance as its Parent before the list exists.
        var meta = new XmlNodeMeta
        {
            ElementName = element.Name.LocalName,
            NamespaceUri = element.Name.NamespaceName,
            Attributes = attrs,
            Children = [],
            TextContent = text,
            LineNumber = lineInfo.HasLineInfo() ? lineInfo.LineNumber : null,
            LinePosition = lineInfo.HasLineInfo() ? lineInfo.LinePosition : null,
            Parent = parent,
            Path = path
        };

        var children = new List<XmlNodeMeta>();
        // Counts give each child a zero-based index among same-named siblings, e.g. children A, B,
        // A get paths ending A[0], B[0], A[1].
        var counts = new Dictionary<string, int>(StringComparer.Ordinal);

        foreach (var child in element.Elements())
        {
            counts.TryGetValue(child.Name.LocalName, out var index);
            var childPath = $"{path}/{child.Name.LocalName}[{index}]";
            children.Add(CreateMeta(child, meta, childPath));
            counts[child.Name.LocalName] = index + 1;
        }

        meta.Children = children;
        return meta;
    }

    /// <summary>
    /// The hook runs before this object's members are bound, so nested objects have not yet
    /// received their nodes when it fires.
    /// </summary>
    private static void BindObject(object instance, XmlNodeMeta meta, XmlLoadContext context, XmlAttributeOverrides? overrides)
    {
        if (instance is IXmlPostLoad hook)
            hook.OnXmlLoaded(context, meta);

        var contracts = GetMemberContracts(instance.GetType(), overrides);
        if (contracts.Count == 0 || meta.Children.Count == 0)
            return;

        // Indexed in parallel with meta.Children and shared by all members of this object, so a
        // child claimed by an earlier contract is never offered to a later one.
        var childUsage = new bool[meta.Children.Count];

        foreach (var contract in contracts)
        {
            if (contract.Mode is XmlMemberMode.Attribute or XmlMemberMode.Text)
                continue;

            var memberValue = contract.Getter(instance);
            // A null member value leaves its matching children unclaimed; nothing is created to
            // receive them.
            if (memberValue == null)
                continue;

            switch (contract.Mode)
            {
                case XmlMemberMode.Element:
                    BindElementMember(memberValue, contract, meta, childUsage, context, overrides);
                    break;

                case XmlMemberMode.Array:
                    BindArrayMember(memberValue, contract, meta, childUsage, context, overrides);
                    break;
            }
        }
    }

    private static void BindElementMember(
        object memberValue,
        MemberContract contract,
        XmlNodeMeta meta,
        bool[] childUsage,
        XmlLoadContext context,
        XmlAttributeOverrides? overrides)
    {
        // Unwrapped collection items appear directly among this node's children and are paired by
        // position, so 3 items and 2 matching nodes bind only the first 2.
        if (contract.IsCollection)
        {
            if (memberValue is not System.Collections.IEnumerable enumerable)
                return;

            // EnumerateItems drops null items, so a null in the middle of a list shifts every
            // later item onto an earlier node.
            var items = EnumerateItems(enumerable);
            var matchingChildren = ClaimMatchingChildren(meta.Children, childUsage, contract.ElementChoices);
            var count = Math.Min(items.Count, matchingChildren.Count);

            for (var i = 0; i < count; i++)
                BindIfComplex(items[i], matchingChildren[i], context, overrides);
        }
        else
        {
            var child = ClaimFirstMatchingChild(meta.Children, childUsage, contract.ElementChoices);
            if (child != null)
                BindIfComplex(memberValue, child, context, overrides);
        }
    }

    private static void BindArrayMember(
        object memberValue,
        MemberContract contract,
        XmlNodeMeta meta,
        bool[] childUsage,
        XmlLoadContext context,
        XmlAttributeOverrides? overrides)
    {
        // The wrapper is claimed at this level, while its own children get a fresh usage array
        // because they belong to a different parent.
        var wrapper = ClaimFirstMatchingChild(meta.Children, childUsage, contract.ArrayWrappers);
        if (wrapper == null || memberValue is not System.Collections.IEnumerable enumerable)
            return;

        var items = EnumerateItems(enumerable);
        var innerUsage = new bool[wrapper.Children.Count];
        var innerChildren = ClaimMatchingChildren(wrapper.Children, innerUsage, contract.ElementChoices);
        var count = Math.Min(items.Count, innerChildren.Count);

        for (var i = 0; i < count; i++)
            BindIfComplex(items[i], innerChildren[i], context, overrides);
    }

    /// <summary>
    /// Nulls and leaf values end the recursion; only complex objects go on to BindObject.
    /// </summary>
    private static void BindIfComplex(object? value, XmlNodeMeta meta, XmlLoadContext context, XmlAttributeOverrides? overrides)
    {
        if (value == null)
            return;

        if (IsLeafType(value.GetType()))
            return;

        BindObject(value, meta, context, overrides);
    }

    private static List<object> EnumerateItems(System.Collections.IEnumerable enumerable)
    {
        var list = new List<object>();
        foreach (var item in enumerable)
        {
            if (item != null)
                list.Add(item);
        }

        return list;
    }

    /// <summary>
    /// Marks the chosen child in usage, so repeated calls walk forward through matching siblings.
    /// </summary>
    private static XmlNodeMeta? ClaimFirstMatchingChild(
        IReadOnlyList<XmlNodeMeta> children,
        bool[] usage,
        IReadOnlyList<ElementChoice> choices)
    {
        for (var i = 0; i < children.Count; i++)
        {
            if (usage[i] || !Matches(children[i], choices))
                continue;

            usage[i] = true;
            return children[i];
        }

        return null;
    }

    /// <summary>
    /// Claims every unclaimed match in document order, which is the order items are paired with.
    /// </summary>
    private static List<XmlNodeMeta> ClaimMatchingChildren(
        IReadOnlyList<XmlNodeMeta> children,
        bool[] usage,
        IReadOnlyList<ElementChoice> choices)
    {
        var claimed = new List<XmlNodeMeta>();
        for (var i = 0; i < children.Count; i++)
        {
            if (usage[i] || !Matches(children[i], choices))
                continue;

            usage[i] = true;
            claimed.Add(children[i]);
        }

        return claimed;
    }

    /// <summary>
    /// Empty choices match nothing. Names compare ordinally and case-sensitively, and the namespace
    /// is checked only when the choice names one.
    /// </summary>
    private static bool Matches(XmlNodeMeta node, IReadOnlyList<ElementChoice> choices)
    {
        if (choices.Count == 0)
            return false;

        foreach (var choice in choices)
        {
            if (!string.Equals(node.ElementName, choice.ElementName, StringComparison.Ordinal))
                continue;

            if (choice.NamespaceUri == null || string.Equals(node.NamespaceUri, choice.NamespaceUri, StringComparison.Ordinal))
                return true;
        }

        return false;
    }

    private static List<MemberContract> GetMemberContracts(Type type, XmlAttributeOverrides? overrides)
    {
        var contracts = new List<MemberContract>();

        foreach (var member in GetSerializableMembers(type))
        {
            var contract = CreateContract(type, member, overrides);
            if (contract != null)
                contracts.Add(contract);
        }

        return contracts;
    }

    /// <summary>
    /// Fields and properties are interleaved and sorted by MetadataToken, which fixes the order in
    /// which contracts claim children. A read-only property is kept only when it is a non-array,
    /// non-interface collection; indexers are excluded.
    /// </summary>
    private static IEnumerable<MemberInfo> GetSerializableMembers(Type type)
    {
        return type.GetMembers(BindingFlags.Public | BindingFlags.Instance)
            .Where(member =>
            {
                if (member.MemberType != MemberTypes.Field && member.MemberType != MemberTypes.Property)
                    return false;

                if (member.GetCustomAttribute<XmlIgnoreAttribute>() != null)
                    return false;

                return member switch
                {
                    FieldInfo => true,
                    PropertyInfo p => p.CanRead
                        && (p.CanWrite || (!p.PropertyType.IsArray && !p.PropertyType.IsInterface && TryGetCollectionElementType(p.PropertyType, out _)))
                        && p.GetIndexParameters().Length == 0,
                    _ => false
                };
            })
            .OrderBy(member => member.MetadataToken);
    }

    /// <summary>
    /// Precedence runs ignore, attribute, text, then wrapped array, and element otherwise; only the
    /// first match counts.
    /// </summary>
    private static MemberContract? CreateContract(Type declaringType, MemberInfo member, XmlAttributeOverrides? overrides)
    {
        var attrs = GetXmlAttributes(declaringType, member, overrides);

        // This covers an ignore set through overrides, which GetSerializableMembers cannot see.
        if (attrs.XmlIgnore)
            return null;

        var memberType = GetMemberType(member);
        var getter = CreateGetter(member);

        if (attrs.XmlAttribute != null)
        {
            return new MemberContract(XmlMemberMode.Attribute, getter, false, [], [])
            {
                MemberType = memberType
            };
        }

        if (attrs.XmlText != null)
        {
            return new MemberContract(XmlMemberMode.Text, getter, false, [], [])
            {
                MemberType = memberType
            };
        }

        var isCollection = TryGetCollectionElementType(memberType, out var elementType);
        var itemType = elementType ?? memberType;

        // A collection with no element attributes is treated as wrapped, e.g. an unattributed
        // List<Step> Steps expects a Steps element containing Step elements.
        if (attrs.XmlArray != null || (isCollection && attrs.XmlElements.Count == 0))
        {
            var arrayName = string.IsNullOrEmpty(attrs.XmlArray?.ElementName) ? member.Name : attrs.XmlArray!.ElementName;
            var arrayWrappers = new List<ElementChoice>
            {
                new(arrayName, NullIfEmpty(attrs.XmlArray?.Namespace))
            };

            // With no array item attributes the item type's Name is used; for a non-collection
            // XmlArray member itemType is the member type itself.
            var fromItems = BuildElementChoicesFromArrayItems(attrs.XmlArrayItems.Cast<XmlArrayItemAttribute>(), itemType);
            if (fromItems.Count == 0)
                fromItems.Add(new ElementChoice(itemType.Name, null));

            return new MemberContract(XmlMemberMode.Array, getter, isCollection, fromItems, arrayWrappers)
            {
                MemberType = memberType
            };
        }

        // For a non-collection member itemType equals the member type, so unnamed typed element
        // attributes fall back to it.
        var elementChoices = BuildElementChoices(attrs.XmlElements.Cast<XmlElementAttribute>(), itemType, member.Name);
        if (elementChoices.Count == 0)
            elementChoices.Add(new ElementChoice(member.Name, null));

        return new MemberContract(XmlMemberMode.Element, getter, isCollection, elementChoices, [])
        {
            MemberType = memberType
        };
    }

    /// <summary>
    /// An override entry replaces the member's reflected attributes entirely rather than merging
    /// with them.
    /// </summary>
    private static XmlAttributes GetXmlAttributes(Type declaringType, MemberInfo member, XmlAttributeOverrides? overrides)
    {
        if (overrides != null)
        {
            var overrideAttrs = overrides[declaringType, member.Name];
            if (overrideAttrs != null)
                return overrideAttrs;
        }

        return new XmlAttributes(member);
    }

    /// <summary>
    /// One unnamed XmlElement on a member Items yields "Items"; two unnamed ones typed Foo and Bar
    /// yield "Foo" and "Bar".
    /// </summary>
    private static List<ElementChoice> BuildElementChoices(IEnumerable<XmlElementAttribute> elements, Type defaultType, string defaultName)
    {
        var choices = new List<ElementChoice>();
        // An unnamed element takes the member's name when it stands alone, else its type's name.
        var single = elements.Count() == 1;
        foreach (var element in elements)
        {
            var elementName = string.IsNullOrEmpty(element.ElementName)
                ? (single ? defaultName : (element.Type ?? defaultType).Name)
                : element.ElementName;

            choices.Add(new ElementChoice(elementName, NullIfEmpty(element.Namespace)));
        }

        return choices;
    }

    /// <summary>
    /// Unlike BuildElementChoices, an unnamed item always takes a type name, never the member name.
    /// </summary>
    private static List<ElementChoice> BuildElementChoicesFromArrayItems(IEnumerable<XmlArrayItemAttribute> items, Type defaultType)
    {
        var choices = new List<ElementChoice>();
        foreach (var item in items)
        {
            var elementName = string.IsNullOrEmpty(item.ElementName)
                ? (item.Type ?? defaultType).Name
                : item.ElementName;

            choices.Add(new ElementChoice(elementName, NullIfEmpty(item.Namespace)));
        }

        return choices;
    }

    /// <summary>
    /// Returns the reflection GetValue method itself, so every read goes through reflection.
    /// </summary>
    private static Func<object, object?> CreateGetter(MemberInfo member)
    {
        return member switch
        {
            FieldInfo field => field.GetValue,
            PropertyInfo property => property.GetValue,
            _ => throw new InvalidOperationException($"Unsupported member type {member.MemberType}.")
        };
    }

    private static Type GetMemberType(MemberInfo member)
    {
        return member switch
        {
            FieldInfo field => field.FieldType,
            PropertyInfo property => property.PropertyType,
            _ => throw new InvalidOperationException($"Unsupported member type {member.MemberType}.")
        };
    }

    /// <summary>
    /// String is excluded because it is an IEnumerable of char but binds as a single value.
    /// </summary>
    private static bool TryGetCollectionElementType(Type type, out Type? elementType)
    {
        if (type == typeof(string))
        {
            elementType = null;
            return false;
        }

        if (type.IsArray)
        {
            elementType = type.GetElementType();
            return true;
        }

        if (!typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
        {
            elementType = null;
            return false;
        }

        // Any generic enumerable takes its first type argument, so List<T> gives T and
        // Dictionary<K,V> gives K.
        if (type.IsGenericType)
        {
            elementType = type.GetGenericArguments()[0];
            return true;
        }

        // A non-generic type counts as a collection only if it implements IEnumerable<T>; a plain
        // IEnumerable returns false.
        var enumerableInterface = type.GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));

        elementType = enumerableInterface?.GetGenericArguments()[0];
        return elementType != null;
    }

    private static bool IsLeafType(Type type)
    {
        // Nullable is unwrapped so that int? counts as a leaf just like int.
        type = Nullable.GetUnderlyingType(type) ?? type;

        if (type.IsPrimitive || type.IsEnum)
            return true;

        return type == typeof(string)
            || type == typeof(decimal)
            || type == typeof(DateTime)
            || type == typeof(DateTimeOffset)
            || type == typeof(TimeSpan)
            || type == typeof(Guid);
    }

    /// <summary>
    /// Turns an empty namespace into null, which Matches treats as matching any namespace.
    /// </summary>
    private static string? NullIfEmpty(string? value)
        => string.IsNullOrEmpty(value) ? null : value;
}
