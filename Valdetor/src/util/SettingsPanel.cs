/*
 * Base for a settings section with a label: subclasses supply defaults, apply logic, XML save and
 * load, and GUI drawing, and the protected helpers read typed attributes from child elements of an
 * XML root.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace valdetor.util;

public abstract class SettingsPanel {
    public string label;
    public abstract void ResetToDefault();
    public abstract void OnApply();
    
    public abstract XElement SaveSettingsToXML();
    public abstract void LoadSettingsFromXML(XElement root);
    public abstract void DrawGui();

    public SettingsPanel(string _label) {
        label = _label;
        // This is a virtual call from the base constructor, so a subclass override runs before the
        // subclass constructor body.
        ResetToDefault(); //ensure defaults are loaded
    }
    
    public virtual void Dispose() {}


    public SettingsPanel Clone(string _path) {
        // Uses the runtime type's parameterless constructor, so the clone's state comes from the
        // XML file at _path rather than from this instance.
        var clone = (SettingsPanel) Activator.CreateInstance(GetType());
        var root = XDocument.Load(_path).Root;
        clone.LoadSettingsFromXML(root);
        return clone;
    }
    
    protected static string[] StrAryFromEnum<T>() where T : struct, Enum
        => Enum.GetValues<T>().Select(e => e.ToString()).ToArray();
    
    /// <summary>
    /// On a missing element or attribute or a failed parse, these helpers return false and leave
    /// result at its default.
    /// </summary>
    protected static bool TryGetUshort(XElement parent, string element, string attr, out ushort result) {
        result = 0;
        string? val = parent.Element(element)?.Attribute(attr)?.Value;
        return val is not null && ushort.TryParse(val, out result);
    }
    protected static bool TryGetInt(XElement parent, string element, string attr, out int result) {
        result = 0;
        string? val = parent.Element(element)?.Attribute(attr)?.Value;
        return val is not null && int.TryParse(val, out result);
    }

    protected static bool TryGetBool(XElement parent, string element, string attr, out bool result) {
        result = false;
        string? val = parent.Element(element)?.Attribute(attr)?.Value;
        return val is not null && bool.TryParse(val, out result);
    }

    protected static bool TryGetFloat(XElement parent, string element, string attr, out float result) {
        result = 0;
        string? val = parent.Element(element)?.Attribute(attr)?.Value;
        // Invariant culture means "1.5" parses the same on every locale.
        return val is not null && float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
    }
}
