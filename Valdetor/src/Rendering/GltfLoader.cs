/*
 * Loads a glTF file and holds the parsed model, which the mesh, texture and animation helpers read
 * through their back-reference to this loader.
 */
using glTFLoader.Schema;
using static glTFLoader.Schema.Animation;
using static glTFLoader.Schema.AnimationSampler;
using static glTFLoader.Schema.Material;
using System.IO;

namespace Valdetor.Rendering;

public class GltfLoader
{
    public Gltf modelGltf;

    private string filePath;
    private string assetName;
    private bool intialized = false;

    public GltfMeshLoading Mesh;
    public GltfTextureLoading Texture;
    public GltfAnimationLoading Animation;

    public GltfLoader()
    {
        InitComponents();
    }

    public GltfLoader(string loadFilePath)
    {
        InitComponents();
        LoadFile(loadFilePath);
    }

    /// <summary>
    /// The helpers are created before any file is loaded, so they must not be used until LoadFile
    /// has set modelGltf.
    /// </summary>
    private void InitComponents()
    {
        Mesh = new(this);
        Texture = new(this);
        Animation = new(this);
    }

    public string GetAssetName()
    {
        return assetName;
    }

    public string GetFilePath()
    {
        return filePath;
    }

    public GltfLoader LoadFile(string path)
    {
        filePath = path;
        assetName = Path.GetFileNameWithoutExtension(path);
        intialized = true;
        // Path, asset name and the initialised flag are set before parsing, so they stay set if
        // LoadModel returns null and FileLoadException is thrown. The conditional returns this
        // either way, which lets calls chain.
        return (modelGltf = glTFLoader.Interface.LoadModel(path) ?? throw new FileLoadException("Unable to load glTF"))
            is null ? this : this;
    }
}
