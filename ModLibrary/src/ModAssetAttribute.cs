using System;

namespace ModLibrary;

/// <summary>
/// Marks class of mod asset type and gives it an element name by which it can be discovered.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
public class ModAssetAttribute : DiscoverableElementAttribute
{
    /// <summary>
    /// A null element name is passed through to the base attribute.
    /// </summary>
    public ModAssetAttribute(string? elementName = null) : base(elementName)
    {
    }
}
