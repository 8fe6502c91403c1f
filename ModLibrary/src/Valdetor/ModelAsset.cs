/*
 * Loads a glTF model for a mod asset and manages its meshes in mesh storage. On file load it
 * builds the Model, applies the optional transform and registers for binding. Bind adds the node
 * meshes to the loader's mesh storage and registers for linking, and Link then sets the appearance
 * from the material slots. Every storage the meshes join is recorded in meshstores, so updates and
 * removals reach all of them. Headless loads keep only transformed positions and indices and
 * create no Model. Hot reload moves fresh buffers into the existing node meshes instead of
 * replacing the Model.
 */
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Abstractions;
using valdetor;
using Valdetor;
using Valdetor.Rendering;
using Valdetor.Rendering.Std;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

[ModAsset(null, elementName = "ModelAsset")]
public class ModelAsset : FileValue, IDisposable, IModAssetBinder, IModAssetLinker, IReloadable
{    
    [XmlElement("Appearance")]
    public ModelAppearanceValue Appearance { get; set; }

    [XmlElement("Transform")]
    public TransformValue Transform { get; set; } = new TransformValue();

    [XmlIgnore]
    public List<IMeshStorage> meshstores = new List<IMeshStorage>();
    
    /// <summary>
    /// Y-Z slice along the primary axis (the longest one), used for footprint.
    /// Omit it to project along the full length of the mesh.
    /// </summary>
    [XmlElement("FootprintSlice")]
    public MinMaxValue FootprintSlice { get; set; }

    [XmlIgnore] private MeshFootprint _footprint;

    /// <summary>
    /// Silhouette of the loaded model, built on first access and cached.
    /// Null until the asset's model has loaded.
    /// </summary>
    [XmlIgnore]
    public MeshFootprint Footprint
    {
        get
        {
            if (Model == null) return null;

            if (_footprint == null)
            {
                // Infinite bounds mean no slice, so the footprint covers the full length of the
                // mesh unless a valid FootprintSlice narrows it. For example, Min 0.5 and Max 2
                // keep only that span along the primary axis.
                float min = float.NegativeInfinity, max = float.PositiveInfinity;
                if (FootprintSlice is { } s && s.IsValid())
                {
                    min = (float)s.Min;
                    max = (float)s.Max;
                }
                // The footprint stays cached until ReloadFrom or UnloadModel clears _footprint.
                // Changing FootprintSlice on its own does not rebuild it.
                _footprint = MeshFootprint.FromModel(Model, min, max);
            }

            return _footprint;
        }
    }

    [XmlIgnore]
    public Model Model { get; private set; }
    
    [XmlIgnore] public (List<float3> positions, List<uint> indices)? Geometry { get; private set; }
    
    public override void OnDataLoad(Mod mod)
    {
        // Appearance is optional. Transform is created with the instance, so it is called without
        // a null check.
        Appearance?.OnDataLoad(mod);
        Transform.OnDataLoad(mod);

        base.OnDataLoad(mod);
    }

    internal protected override void OnAssetFileLoad()
    {
        GltfLoader gltf = new(ModPath);
        Model = gltf.Mesh.LoadModel();

        // An invalid Transform leaves the model's local-to-parent matrix as the loader produced
        // it.
        if (Transform.IsValid())
            Model.trf.SetL2P(Transform.Value.AsFloat4x4());

        // This registers for the later Bind step instead of pushing meshes to storage now.
        ModLoader.RegisterBinder(this);
    }

    internal protected override void OnHeadlessLoad()
    {
        // Without a valid transform the geometry is read with the identity matrix, so it stays
        // untransformed.
        float4x4 l2p = Transform.IsValid() ? Transform.Value.AsFloat4x4() : float4x4.Identity;
        Geometry = new GltfLoader(ModPath).Mesh.LoadGeometry(l2p);
    }

    public void Bind(StagingPool stagingPool) // push cpu meshes to GPU
    {
        // The loader's shared storage is recorded in meshstores, so reload updates and unload
        // removals reach it.
        AddToMeshStorage(ModLoader.MeshStorage);
        ModLoader.RegisterLinker(this);
    }

    public void Link()
    {
        // Nothing happens when the model is unloaded or there is no Appearance, and the model
        // keeps whatever appearance it had.
        if (Model is not null && Appearance?.MakeModelAppearance() is { } appearance) 
            Model.appearance = appearance;
    }
    
    /// <summary>
    /// The materials our appearance references.
    /// </summary>
    IEnumerable<ModAsset> IReloadable.GetDependencies()
    {
        var materials = Appearance?.Materials;
        if (materials == null) yield break;
        foreach (var m in materials)
            if (m?.GetAsset() is { } a) yield return a;
    }

    void IReloadable.ReloadFrom(ModAsset fresh, ReloadContext ctx)
    {
        // Reload applies only to a loaded model of the same asset type. Otherwise nothing, not
        // even the definition, is adopted.
        if (fresh is not ModelAsset m) return;
        if (Model == null) return;

        // Adopt the fresh definition first
        LocalPath = m.LocalPath;
        Transform = m.Transform;
        Appearance = m.Appearance;
        FootprintSlice = m.FootprintSlice;

        if (!File.Exists(ModPath))
        {
            Log.Error($"[Reload] model file missing, keeping current geometry: '{ModPath}'");
            return;
        }

        // This separate Model serves only as a source of fresh mesh buffers.
        Model loaded = new GltfLoader(ModPath).Mesh.LoadModel();

        // Move the reloaded buffers into our existing nodes.
        foreach (var (id, node) in Model.nodes)
        {
            if (node.mesh == null) continue;
            if (!loaded.nodes.TryGetValue(id, out var fresh_node) || fresh_node.mesh == null)
            {
                Log.Warning($"[Reload] node '{id}' absent in reloaded '{Id}', keeping its old geometry");
                continue;
            }

            // Buffers move into the existing mesh objects, so storages that already hold these
            // meshes can be refreshed in place.
            node.mesh.AdoptBuffersFrom(fresh_node.mesh);
        }
        
        // Forces Footprint to rebuild from the new geometry and slice on its next access.
        _footprint = null;

        // Other things than geometry that may have changed
        if (Transform.IsValid())
            Model.trf.SetL2P(Transform.Value.AsFloat4x4());

        // Push the updated meshes to every storage holding them
        UpdateInAllMeshStorages();

        if (Appearance?.MakeModelAppearance() is { } appearance)
            Model.appearance = appearance;
    }
    public void UnloadModel()
    {
        if (Model == null) return;
        // This must run while Model is still set, because removal walks its node meshes. Meshes
        // are disposed only after they have left every storage.
        RemoveFromAllMeshStorages();
        foreach (var node in Model.nodes.Values)
            node.mesh?.Dispose();
        Model.nodes.Clear();
        // With Model cleared, Footprint returns null, CreateInstance throws and the storage
        // methods throw.
        Model = null;
        _footprint = null;
    }

    public void Dispose()
    {
        UnloadModel();
    }

    public void AddToMeshStorage(IMeshStorage meshStorage)
    {
        if (Model == null) throw new InvalidOperationException("Model is not loaded.");

        foreach (var node in Model.nodes.Values)
            if (node.mesh != null)
                meshStorage.AddMesh(node.mesh);
        // The storage is recorded so the update-all and remove-all methods reach it. Adding the
        // same storage twice records it twice.
        meshstores.Add(meshStorage);
    }

    public void UpdateInMeshStorage(IMeshStorage meshStorage)
    {
        // Unlike Add, this neither checks nor changes meshstores.
        if (Model == null) throw new InvalidOperationException("Model is not loaded.");

        foreach (var node in Model.nodes.Values)
            if (node.mesh != null)
                meshStorage.UpdateMesh(node.mesh);
    }
    public void UpdateInAllMeshStorages()
    {
        if (Model == null) throw new InvalidOperationException("Model is not loaded.");

        meshstores.ForEach(rdr =>
        {
            foreach (var node in Model.nodes.Values)
                if (node.mesh != null)
                    rdr.UpdateMesh(node.mesh);
        });
    }

    public void RemoveFromMeshStorage(IMeshStorage meshStorage)
    {
        if (Model == null) throw new InvalidOperationException("Model is not loaded.");

        foreach (var node in Model.nodes.Values)
            if (node.mesh != null)
                meshStorage.RemoveMesh(node.mesh);
        // List.Remove drops only the first matching record of this storage.
        meshstores.Remove(meshStorage);
    }
    public void RemoveFromAllMeshStorages()
    {
        if (Model == null) throw new InvalidOperationException("Model is not loaded.");
        
        meshstores.ForEach(rdr =>
        {
            foreach (var node in Model.nodes.Values)
                if (node.mesh != null)
                    rdr.RemoveMesh(node.mesh);
        });
        // Every recorded storage has been emptied of these meshes, so the list is reset.
        meshstores.Clear();
    }

    // Stamp a runtime instance off this asset's single shared Model.
    public Model CreateInstance(string name)
    {
        // The instance shares this asset's single Model together with the appearance that Link or
        // a reload last set.
        Model model = Model ?? throw new InvalidOperationException(
            $"Model asset '{Id}' isn't loaded, so it can't be instanced.");
        return Model.CreateInstance(name, model, model.appearance);
    }
}
