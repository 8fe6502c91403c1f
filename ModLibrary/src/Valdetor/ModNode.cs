/*
 * Base for mod assets that must carry a non-empty Id. Data loading recurses into nested mod values
 * only for valid nodes, and XML loading logs a critical error with the file and line when the Id
 * is missing.
 */
using Ellatix.Logging;
using ModLibrary.Gui;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

public abstract class ModNode : ModAsset, IModValue
{
    
    public virtual bool IsValid() => !string.IsNullOrEmpty(Id);
    
    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // An invalid node stops here, so none of its nested values get OnDataLoad.
        if (!IsValid()) return;
        
        ModValueUtil.RecurseOnDataLoad(this, mod);
    }

    public virtual void OnXmlLoaded(XmlLoadContext context, XmlNodeMeta meta)
    {
        if (!IsValid())
        {
            Log.Critical($"No Id for {GetType().Name} in {meta.Path}\n({context.FilePath} Line {meta.LineNumber}). ModNodes must have valid, unique IDs");
            return;
        }

    }
    
    public override TableString.Row ToRow() => TableString.Row.Create([Id]);
}
