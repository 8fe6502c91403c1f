using Ellatix.Logging;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

/// <summary>
/// Base for mod data values.
/// Provides defaults for validation, data loading and post-load checks.
/// </summary>
public abstract class ModValue : IModValue, IXmlPostLoad
{
    public virtual bool IsValid() => true;

    /// <summary>
    /// By default, load every nested mod value found through reflection.
    /// </summary>
    public virtual void OnDataLoad(Mod mod) 
    {
        ModValueUtil.RecurseOnDataLoad(this, mod);
    }

    public virtual void OnXmlLoaded(XmlLoadContext context, XmlNodeMeta meta)
    {
        if (!IsValid())
        {
            // Logged and loading continues. Invalid values are not removed.
            Log.Critical($"Invalid data for {GetType().Name} in {meta.Path}\n({context.FilePath} Line {meta.LineNumber}). Check for loading errors.");

            return;
        }
    }
}
