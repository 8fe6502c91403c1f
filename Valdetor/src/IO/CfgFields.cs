using System.Collections;
using System.Reflection;
using Ellatix.Extensions;

namespace Valdetor.IO;

/// <summary>
///     Utility methods to load and save the CfgFields of an object.
/// </summary>
public static class CfgFieldUtil
{
    /// <summary>
    ///     Attempts to load all CfgFields in host's Type when given a node.
    /// </summary>
    /// <returns>true if node is not null, false otherwise</returns>
    public static bool TryLoadCfgFields(ConfigNode node, object host, CfgContext context)
    {
        // A null node leaves host unchanged and returns false, rather than throwing as
        // LoadCfgFields does.
        if (node == null)
            return false;

        var cfgNode = new CfgFieldCollection(host);

        cfgNode.Load(node, context);
        return true;
    }

    /// <summary>
    ///     Loads all CfgFields in host's Type and returns the collection that you can use to load or save manually.
    /// </summary>
    /// <returns>A CfgFieldCollection that contains the fields of the object</returns>
    public static CfgFieldCollection LoadCfgFields(ConfigNode node, object host, CfgContext context)
    {
        var cfgNode = new CfgFieldCollection(host);
        cfgNode.Load(node, context);
        return cfgNode;
    }


    /// <summary>
    ///     Saves all CfgFields using host's Type.
    /// </summary>
    /// <returns>A CfgFieldCollection that contains the fields of the object</returns>
    public static CfgFieldCollection SaveCfgFields(ConfigNode node, object host, CfgContext context)
    {
        var cfgNode = new CfgFieldCollection(host);
        cfgNode.Save(node, context);
        return cfgNode;
    }
}

/// <summary>
///     Collection to read/write CfgFields.
/// </summary>
public class CfgFieldCollection
{
    /// <summary>
    /// Each marked field is read from the host once, at construction, and registered in this list
    /// in reflection order.
    /// </summary>
    protected List<ICfgField?> fields;

    internal CfgFieldCollection(object comp)
    {
        fields = new();

        // Includes non-public fields, so private fields marked with the attribute are loaded and
        // saved too.
        var fieldInfos = comp.GetType()
            .GetFields(BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance |
                       BindingFlags.NonPublic);

        foreach (var f in fieldInfos)
        {
            var attribs = (CfgFieldAttribute[])f.GetCustomAttributes(typeof(CfgFieldAttribute), true);
            if (attribs.NotNullOrEmpty())
            {
                // Only List<T> itself gets list handling; other collections go through CfgField
                // and must be supported types on their own.
                if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var elementType = f.FieldType.GetGenericArguments()[0];
                    if (CfgField.IsSupportedType(elementType))
                    {
                        var cfgField = new CfgListField(elementType, attribs[0], f, comp);
                        this.fields.Add(cfgField);
                    }
                    else
                    {
                        // An unsupported element type fails at construction, so errors show up
                        // before any loading or saving starts.
                        throw new InvalidOperationException("[CfgFields]: " + f.Name + " in " + comp.GetType().Name +
                                                            " is not supported because its element type (" +
                                                            elementType.Name +
                                                            ") is not supported by ConfigNode nor does it implement any of IConfigNode, IConfigNodeAdv or IConfigValue");
                    }
                }
                else
                {
                    var cfgField = new CfgField(attribs[0], f, comp);
                    this.fields.Add(cfgField);
                }
            }
        }
    }

    public void Load(ConfigNode node, CfgContext context)
    {
        foreach (var field in fields) field!.Load(node, context);
    }

    public void Save(ConfigNode node, CfgContext context)
    {
        foreach (var field in fields) field!.Save(node, context);
    }
}

public static class CfgContextExtensions
{
    /// <summary>
    /// Any shared bit counts as a match. A field whose context is zero therefore never matches and
    /// is never loaded or saved.
    /// </summary>
    public static bool Includes(this CfgContext ctx, CfgContext context)
    {
        return (ctx & context) != 0;
    }

    public static bool Is(this CfgContext ctx, CfgContext context)
    {
        return ctx == context;
    }
}

/// <summary>
///     Attribute used to mark a field that will be loaded/saved from/in a config node and the context and name it'll be
///     loaded/saved on/in.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public class CfgFieldAttribute : Attribute
{
    public string[] aliases;
    public string? comment;
    public CfgContext context;
    public string? nameInCfg;
    public bool skipIfNull;

    /// <summary>
    ///     Marks a field to be loaded/saved when the passed in context is enabled.
    /// </summary>
    /// <param name="nameInCfg">Name this field will have when loaded/saved. The field name will be used if <c>null</c>.</param>
    public CfgFieldAttribute(CfgContext context = CfgContext.Config, string? nameInCfg = null, bool skipIfNull = false,
        string? comment = null)
    {
        this.context = context;
        this.nameInCfg = nameInCfg;
        this.skipIfNull = skipIfNull;
        this.comment = comment;
    }
}

/// <summary>
///     Attribute used to add comment lines above a CfgField in the created config node.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
public class CfgFieldCommentAttribute : Attribute
{
    public string comment;

    /// <summary>
    ///     Adds a comment line to a field.
    /// </summary>
    /// <param name="comment">
    ///     Comment written before the value in the created config node. Will not write comments if left as
    ///     null.
    /// </param>
    public CfgFieldCommentAttribute(string comment)
    {
        this.comment = comment;
    }
}

/// <summary>
///     Attribute used to mark a field whose values (in a List) will be loaded from a config node. The values will be written
///     inside a config node and separated using a specified separator.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public class CfgListFieldAttribute : CfgFieldAttribute
{
    public string? elementNameInCfg;
    public string separator;

    /// <summary>
    ///     Marks a List field to be loaded/saved when the passed in context is enabled.
    /// </summary>
    /// <param name="nameInCfg">Name this field will have when loaded/saved. The field name will be used if <c>null</c>.</param>
    /// <param name="elementNameInCfg">
    ///     Name that a member of this list will have when loaded/saved. The type name will be used if
    ///     none is specified.
    /// </param>
    /// <param name="skipIfNull">Whether this field will be skipped over if it's null.</param>
    /// <param name="separator">Separator used between the elements of the list. "; " will be used if none is passed in.</param>
    public CfgListFieldAttribute(CfgContext context = CfgContext.Config, string? nameInCfg = null,
        string? elementNameInCfg = null, bool skipIfNull = false, string separator = "; ") : base(context, nameInCfg,
        skipIfNull)
    {
        // A newline would split a value across lines. An all-whitespace separator fails because
        // Load splits on the first character of the trimmed separator.
        if (separator.Contains('\n')) throw new ArgumentException("Separator cannot contain a newline");

        if (separator.Trim().Length == 0) throw new ArgumentException("Separator cannot be just whitespace");

        this.separator = separator;
        this.elementNameInCfg = elementNameInCfg;
    }
}

/// <summary>
///     Object that represents a CfgField, with a method to save and load it.
/// </summary>
public class CfgField : ICfgField
{
    protected string[] aliases;
    protected string? comment;
    protected CfgContext context;
    protected string? customName;
    protected FieldInfo field;
    protected object host;
    protected IConfigNode? iNode;
    protected IConfigNodeAdv? iNodeAdv;
    protected IConfigValue? iValue;

    protected string name;
    protected string? precedingCommentLines;

    protected bool skipIfNull;

    protected string CfgName => customName ?? name;

    /// <summary>
    /// The interface implementation is captured from the field's value at construction. Replacing
    /// the field's object afterwards isn't seen, and a null value falls through to the plain-value
    /// path in Save and Load.
    /// </summary>
    public CfgField(CfgFieldAttribute attrib, FieldInfo fInfo, object host)
    {
        name = fInfo.Name;
        this.host = host;
        context = attrib.context;
        customName = attrib.nameInCfg;
        skipIfNull = attrib.skipIfNull;
        aliases = attrib.aliases;
        comment = attrib.comment;
        precedingCommentLines = GetPrecedingCommentLines(fInfo);

        var value = fInfo.GetValue(host);
        // Checks run from most specific to least, so a type that implements several interfaces
        // uses IConfigNodeAdv first.
        if (typeof(IConfigNodeAdv).IsAssignableFrom(fInfo.FieldType))
            iNodeAdv = value as IConfigNodeAdv;
        else if (typeof(IConfigNode).IsAssignableFrom(fInfo.FieldType))
            iNode = value as IConfigNode;
        else if (typeof(IConfigValue).IsAssignableFrom(fInfo.FieldType))
            iValue = value as IConfigValue;
        else if (!ConfigNode.IsSupportedType(fInfo.FieldType))
            throw new(
                "Cannot create a CfgField object for an object of type " + fInfo.FieldType +
                ", as it is not supported by the ConfigNode system. Try making it implement IConfigNode or IConfigValue to define a custom write/parse behaviour for it.");

        field = fInfo;
    }

    private string? GetPrecedingCommentLines(FieldInfo fInfo)
    {
        var comments = (CfgFieldCommentAttribute[])fInfo.GetCustomAttributes(typeof(CfgFieldCommentAttribute), true);

        // Each attribute becomes one line; empty entries are skipped without adding a blank line.
        if (!comments.IsNullOrEmpty())
        {
            var commentBody = string.Empty;
            for (var i = 0; i < comments.Length; i++)
            {
                var lineCmt = comments[i].comment;

                if (!lineCmt.IsNullOrEmpty())
                {
                    if (i > 0)
                        commentBody += "\n";
                    commentBody += lineCmt;
                }
            }

            return commentBody;
        }

        return string.Empty;
    }

    public void Save(ConfigNode node, CfgContext saveContext)
    {
        if (!saveContext.Includes(context))
            return;

        // For strings, skipIfNull also skips empty strings. Value types are never skipped.
        if (skipIfNull && !field.FieldType.IsValueType)
            if (field.FieldType == typeof(string)
                    ? string.IsNullOrEmpty((string?)field.GetValue(host))
                    : (field.GetValue(host) is null))
                return;

        if (iNodeAdv != null)
            iNodeAdv.Save(node.AddNode(CfgName, comment, precedingCommentLines), saveContext);
        else if (iNode != null)
            iNode.Save(node.AddNode(CfgName, comment, precedingCommentLines));
        else if (iValue != null)
            node.AddValue(CfgName, iValue.Write(), comment, precedingCommentLines);
        else
        {
            var objectToString = RWUtil.WriteObject(field.GetValue(host), field.FieldType);
            // A null result from WriteObject writes no entry at all, so the key is missing from
            // the file.
            if (objectToString != null)
                node.AddValue(CfgName, objectToString, comment, precedingCommentLines);
        }
    }

    public void Load(ConfigNode node, CfgContext loadContext)
    {
        if (!loadContext.Includes(context))
            return;

        if (iNodeAdv != null)
        {
            if (FindNodeByName(node, out var cfgNode))
                iNodeAdv.Load(cfgNode, loadContext);
        }
        else if (iNode != null)
        {
            if (FindNodeByName(node, out var cfgNode))
                iNode.Load(cfgNode);
        }
        else if (iValue != null)
        {
            if (FindValueByName(node, out var cfgValue))
            {
                iValue.Parse(cfgValue);
                // For value types the boxed copy is parsed and then written back, otherwise the
                // field would keep its old value.
                if (field.FieldType.IsValueType)
                    field.SetValue(host, iValue);
            }
        }
        else if (GetValueByName(node, out var value, CfgName))
        {
            field.SetValue(host, RWUtil.ParseObject(field.FieldType, value));
        }
    }

    private bool FindValueByName(ConfigNode node, out string value)
    {
        // The configured name wins over any alias; aliases are tried in order and the first hit is
        // used.
        if (GetValueByName(node, out value, CfgName)) return true;

        if (!aliases.IsNullOrEmpty())
            foreach (var a in aliases)
                if (GetValueByName(node, out value, a))
                    return true;

        return false;
    }

    private bool GetValueByName(ConfigNode node, out string? value, string cfgName)
    {
        value = null;
        if (node.HasValue(cfgName))
        {
            value = node.GetValue(cfgName);
            return true;
        }

        return false;
    }

    private bool FindNodeByName(ConfigNode node, out ConfigNode nnode)
    {
        if (GetNodeByName(node, out nnode, CfgName)) return true;

        if (!aliases.IsNullOrEmpty())
            foreach (var a in aliases)
                if (GetNodeByName(node, out nnode, a))
                    return true;

        return false;
    }

    private bool GetNodeByName(ConfigNode node, out ConfigNode? nnode, string cfgName)
    {
        nnode = null;
        if (node.HasNode(cfgName))
        {
            nnode = node.GetNode(cfgName);
            return true;
        }

        return false;
    }

    /// <summary>
    ///     Returns true if type implements IConfig{Node{Adv},Value} or is supported by ConfigNode.
    /// </summary>
    public static bool IsSupportedType(Type t)
    {
        return typeof(IConfigNodeAdv).IsAssignableFrom(t) || typeof(IConfigNode).IsAssignableFrom(t) ||
               typeof(IConfigValue).IsAssignableFrom(t) || ConfigNode.IsSupportedType(t);
    }
}

/// <summary>
///     Object that represents a CfgField attached to a List.
/// </summary>
public class CfgListField : ICfgField
{
    protected CfgContext context;
    protected string? customName;
    protected string elementCfgName;
    protected Type elementType;
    protected FieldInfo field;
    protected string[] aliases;
    protected Type containerType;

    protected object host;
    protected CfgMode mode;

    protected string name;
    protected bool skipIfNull;
    protected string separator;

    /// <summary>
    /// Captured at construction, so assigning a new list to the field afterwards isn't seen by Save
    /// or Load.
    /// </summary>
    protected IEnumerable values;

    protected string CfgName => customName ?? name;

    public CfgListField(Type elementType, CfgFieldAttribute attrib, FieldInfo fInfo, object obj)
    {
        name = fInfo.Name;
        host = obj;
        context = attrib.context;
        aliases = attrib.aliases;
        customName = attrib.nameInCfg;
        skipIfNull = attrib.skipIfNull;
        field = fInfo;
        // Used to look up Clear and Add through reflection on the concrete List<T>.
        containerType = fInfo.FieldType.GetGenericTypeDefinition().MakeGenericType(elementType);

        this.elementType = elementType;

        var value = fInfo.GetValue(obj);
        if (typeof(IConfigNodeAdv).IsAssignableFrom(elementType))
        {
            mode = CfgMode.ConfigNodeAdv;
        }
        else if (typeof(IConfigNode).IsAssignableFrom(elementType))
        {
            mode = CfgMode.ConfigNode;
        }
        else if (typeof(IConfigValue).IsAssignableFrom(elementType))
        {
            mode = CfgMode.CfgValue;
        }
        else if (ConfigNode.IsSupportedType(elementType))
        {
            mode = CfgMode.Value;
        }
        else
        {
            throw new Exception("Cannot create a CfgListField for objects of type " + elementType +
                                " because the type is not supported by the ConfigNode system. Try making the type implement IConfigNode or IConfigValue to define a custom write/parse behaviour for it.");
        }

        values = value as IEnumerable;
        elementCfgName = elementType.Name;
        separator = "; ";

        if (attrib is CfgListFieldAttribute)
        {
            var lattr = attrib as CfgListFieldAttribute;
            if (!string.IsNullOrEmpty(lattr.elementNameInCfg)) elementCfgName = lattr.elementNameInCfg;
            separator = lattr.separator;
        }
    }

    public void Save(ConfigNode node, CfgContext saveContext)
    {
        if (!saveContext.Includes(context))
            return;

        if (skipIfNull && values is null)
            return;

        if (mode == CfgMode.ConfigNodeAdv)
        {
            // An empty node list still writes an empty parent node, whereas an empty value list
            // writes nothing.
            var node2 = node.AddNode(CfgName);
            foreach (var val in values) (val as IConfigNodeAdv).Save(node2.AddNode(elementCfgName), saveContext);
        }
        else if (mode == CfgMode.ConfigNode)
        {
            var node2 = node.AddNode(CfgName);
            foreach (var val in values) (val as IConfigNode).Save(node2.AddNode(elementCfgName));
        }
        else if (mode == CfgMode.CfgValue)
        {
            var str = string.Empty;
            foreach (var val in values)
            {
                str += (val as IConfigValue).Write();
                str += separator;
            }

            // Empty output means no elements, so no key is written; otherwise the trailing
            // separator is cut off. With "; " and elements a and b, "a; b; " becomes "a; b".
            if (str.Length == 0)
                return;
            str = str.Remove(str.Length - separator.Length, separator.Length);
            node.AddValue(CfgName, str);
        }
        else
        {
            var str = string.Empty;
            foreach (var val in values)
            {
                str += RWUtil.WriteObject(val, elementType);
                str += separator;
            }

            if (str.Length == 0)
                return;
            str = str.Remove(str.Length - separator.Length, separator.Length);
            node.AddValue(CfgName, str);
        }
    }

    public void Load(ConfigNode node, CfgContext loadContext)
    {
        if (!loadContext.Includes(context))
            return;

        // The list is cleared before the lookup, so a missing key leaves it empty instead of
        // keeping its old contents.
        if (values is null)
        {
            values = (IEnumerable)Activator.CreateInstance(containerType)!;
            field.SetValue(host, values);
        }

        containerType.GetMethod("Clear").Invoke(values, null);
        var meth = containerType.GetMethod("Add");

        if (mode == CfgMode.ConfigNodeAdv)
        {
            if (FindNodeByName(node, out var list))
                foreach (var node2 in list.GetNodes())
                {
                    var val = Activator.CreateInstance(elementType) as IConfigNodeAdv;
                    // Elements are built with Activator.CreateInstance, so element types need a
                    // public parameterless constructor.
                    val.Load(node2, context);
                    meth.Invoke(values, [val]);
                }
        }
        else if (mode == CfgMode.ConfigNode)
        {
            if (FindNodeByName(node, out var list))
                foreach (var node2 in list.GetNodes())
                {
                    var val = Activator.CreateInstance(elementType) as IConfigNode;
                    val.Load(node2);
                    meth.Invoke(values, [val]);
                }
        }
        else if (mode == CfgMode.CfgValue)
        {
            if (FindValueByName(node, out var list))
            {
                // Splits on the first non-space character of the separator and trims each piece,
                // so "; " splits on ';'. An element whose text contains that character is split
                // apart.
                var truncated = list.Split(separator.Trim()[0]);
                for (var i = 0; i < truncated.Length; i++)
                {
                    var val = Activator.CreateInstance(elementType) as IConfigValue;
                    val.Parse(truncated[i].Trim());
                    meth.Invoke(values, [val]);
                }
            }
        }
        else
        {
            if (values is not null && FindValueByName(node, out var list))
            {
                var truncated = list.Split(separator.Trim()[0]);
                for (var i = 0; i < truncated.Length; i++)
                    meth.Invoke(values, [RWUtil.ParseObject(elementType, truncated[i].Trim())]);
            }
        }
    }

    private bool FindValueByName(ConfigNode node, out string value)
    {
        if (GetValueByName(node, out value, CfgName)) return true;

        if (!aliases.IsNullOrEmpty())
            foreach (var a in aliases)
                if (GetValueByName(node, out value, a))
                    return true;

        return false;
    }

    private bool GetValueByName(ConfigNode node, out string? value, string cfgName)
    {
        value = null;
        if (node.HasValue(cfgName))
        {
            value = node.GetValue(cfgName);
            return true;
        }

        return false;
    }

    private bool FindNodeByName(ConfigNode node, out ConfigNode? nnode)
    {
        if (GetNodeByName(node, out nnode, CfgName)) return true;

        if (!aliases.IsNullOrEmpty())
            foreach (var a in aliases)
                if (GetNodeByName(node, out nnode, a))
                    return true;

        return false;
    }

    private bool GetNodeByName(ConfigNode node, out ConfigNode? nnode, string cfgName)
    {
        nnode = null;
        if (node.HasNode(cfgName))
        {
            nnode = node.GetNode(cfgName);
            return true;
        }

        return false;
    }

    /// <summary>
    ///     Returns true if type is List{IConfigNodeAdv}, List{IConfigNode}, List{IConfigValue}, List{object}
    /// </summary>
    public static bool IsSupportedListType(Type t)
    {
        return typeof(List<IConfigNodeAdv>).IsAssignableFrom(t) || typeof(List<IConfigNode>).IsAssignableFrom(t) ||
               typeof(List<IConfigValue>).IsAssignableFrom(t) || typeof(List<object>).IsAssignableFrom(t);
    }

    /// <summary>
    ///     Enum containing the possible ways to load/save a list member
    /// </summary>
    protected enum CfgMode
    {
        /// <summary>
        ///     CfgList is loaded/saved as a set of values
        /// </summary>
        Value,

        /// <summary>
        ///     CfgList is loaded/saved as a set of IConfigValue values joined with the separator
        /// </summary>
        CfgValue,

        /// <summary>
        ///     CfgList is loaded/saved as a set of ConfigNodes
        /// </summary>
        ConfigNode,

        /// <summary>
        ///     CfgList is loaded/saved as a set of IConfigNodeAdv nodes
        /// </summary>
        ConfigNodeAdv
    }
}
