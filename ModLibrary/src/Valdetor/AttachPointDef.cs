using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering;
using valdetor.util;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

/// <summary>Declares a named attach point on an armature, authored in model space.</summary>
public class AttachPointDef
{
    [XmlAttribute("Id")]
    public string Id = "";

    [XmlAttribute("BoneName")]
    public string BoneName = "";

    /// <summary>Model-space offset applied on top of the bone's bind pose. Empty = identity.</summary>
    [XmlElement("Offset")]
    public TransformValue Offset = new TransformValue();

    public void OnDataLoad(Mod mod)
    {
        Offset?.OnDataLoad(mod);
    }

    /// <summary>
    /// Returns null, after logging a warning, when BoneName is empty or absent from the armature,
    /// so callers must handle an unresolved attach point.
    /// </summary>
    public AttachPointData Resolve(Armature armature)
    {
        if (string.IsNullOrEmpty(BoneName) || !armature.Bones.TryGetValue(BoneName, out var bone))
        {
            Log.Warning($"AttachPoint '{Id}': bone '{BoneName}' not found in armature; attach point will be unresolved.");
            return null;
        }

        return new AttachPointData
        {
            Id = Id,
            IdHash = KeyHash.Make(Id),
            BoneIdx = bone.boneIdx,
            BoneName = bone.boneName,
            Offset = Offset.IsValid() ? VectorMath.AsFloat4x4(Offset.Value) : float4x4.Identity
        };
    }
}
