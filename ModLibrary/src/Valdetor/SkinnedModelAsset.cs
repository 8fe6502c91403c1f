/*
 * Describes a glTF skinned model from the XML SkinnedModel element and builds the runtime model
 * when its file is loaded. Data load forwards the mod to the transform and each attach point
 * before the base. File load parses ModPath, keeps the loader, creates the model, applies the
 * transform only when valid, and resolves attach points against the armature.
 */
using System.Xml.Serialization;
using Valdetor.Rendering;
using ModLibrary;
using ModLibrary.Valdetor;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

/// <summary>
/// gltf skinned mesh model asset
/// </summary>
[ModAsset(null, elementName = "SkinnedModel")]
public class SkinnedModelAsset : FileValue
{
    [XmlElement("Transform")]
    public TransformValue TrfValue = new TransformValue();

    [XmlElement("AttachPoint")]
    public List<AttachPointDef> AttachPoints = new List<AttachPointDef>();

    [XmlIgnore]
    public global::Valdetor.SkinnedModel? SkinnedModel;
    [XmlIgnore]
    public GltfLoader? GltfLoader;

    [XmlIgnore]
    public int TextureIndex = -1;

    [XmlIgnore]
    public bool IsAddedToRenderer = false;

    public override void OnDataLoad(Mod mod)
    {
        // The transform and attach points get their data load before the base class does.
        TrfValue.OnDataLoad(mod);
        AttachPoints.ForEach(ap => ap.OnDataLoad(mod));
        base.OnDataLoad(mod);
    }

    protected override internal void OnAssetFileLoad()
    {
        base.OnAssetFileLoad();
        GltfLoader = new GltfLoader();
        GltfLoader.LoadFile(ModPath);
        // The complement of None sets every flag bit that None does not.
        SkinnedModel = GltfLoader.Mesh.LoadSkinnedModel(~global::Valdetor.Rendering.GltfMeshLoading.VertexImportFlags.None);

        if (TrfValue.IsValid())
        {
            SkinnedModel.trf.SetL2W(TrfValue.Value);
        }

        foreach (var ap in AttachPoints)
        {
            // An attach point that resolves to null against the armature is skipped without error.
            var result = ap.Resolve(SkinnedModel.armature);
            if (result != null)
            {
                SkinnedModel.attachPoints.Add(result);
            }
        }
    }

    public override bool IsLoaded()
    {
        return SkinnedModel != null;
    }

    public override TableString.Row ToRow()
    {
        return TableString.Row.Create("SkinnedModelAsset", Id, LocalPath);
    }
}
