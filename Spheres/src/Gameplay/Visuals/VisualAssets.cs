/*
 * Registers a shared cube and sphere mesh with the host scene and hands out material ids cached by
 * albedo, metallic and roughness. It also adds and removes mesh instances carrying view bits. Pose
 * builds the local-to-world matrix that AddInstance takes.
 */
using ValdetorEnv;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering.Std;
namespace Spheres.Gameplay.Visuals;
public sealed class VisualAssets
{
    public readonly ScnEnv Host;
    public readonly Mesh Cube, Sphere;
    /// <summary>
    /// Keys compare float values exactly, so colors that differ slightly bind separate material
    /// slots.
    /// </summary>
    private readonly Dictionary<(float3,float,float), int> materials = new();
    public VisualAssets(ScnEnv host)
    {
        Host = host;
        Cube = PrimitiveMeshes.Box("gameplay cube", new float3(0.5f));
        Sphere = PrimitiveMeshes.UvSphere("gameplay sphere", 0.5f, sectors: 24, stacks: 12);
        host.stdMeshes.AddMesh(Cube); host.stdMeshes.AddMesh(Sphere);
    }
    public int Material(float3 albedo, float metallic = 0f, float roughness = 0.6f)
    {
        if (materials.TryGetValue((albedo, metallic, roughness), out var id)) return id;
        var p = StdPbrPipeline.PbrParams.Identity; p.albedo = new float4(albedo, 1); p.metallic = metallic; p.roughness = roughness;
        // This is only reached on a cache miss, so each distinct parameter triple binds one slot.
        id = Host.stdMaterials.BindMaterialAtNextSlot(p, 0u);
        materials[(albedo, metallic, roughness)] = id;
        return id;
    }
    public Transform AddInstance(Mesh mesh, double4x4 l2w, int material, uint viewBits = 0)
    {
        var trf = new Transform(l2w);
        // Bit 0 is always set alongside the caller's view bits; with viewBits 0, only bit 0 is
        // passed.
        Host.stdMeshRdrII.AddInstance(mesh, trf, 1u | viewBits, material);
        Host.stdMeshRdrII.SetInstanceBits(trf, 0xFFFFFF00u | viewBits, viewBits, true);
        return trf;
    }
    /// <summary>
    /// The null-conditional call does nothing when the host has no instance renderer.
    /// </summary>
    public void RemoveInstance(Transform trf) => Host.stdMeshRdrII?.RemoveInstance(trf);
    public static double3 D(float3 v) => new(v.X, v.Y, v.Z);
    /// <summary>
    /// Matrices are multiplied in the order scale, rotation about Y by yaw, translation.
    /// </summary>
    public static double4x4 Pose(float3 position, float3 scale, float yaw = 0) =>
        double4x4.CreateScale(D(scale)) * double4x4.CreateRotationY(yaw) * double4x4.CreateTranslation(D(position));
    /// <summary>
    /// Same as above, with a rotation about X by the negated pitch placed between scale and yaw.
    /// </summary>
    public static double4x4 Pose(float3 position, float3 scale, float yaw, float pitch) =>
        double4x4.CreateScale(D(scale)) * double4x4.CreateRotationX(-pitch) * double4x4.CreateRotationY(yaw)
        * double4x4.CreateTranslation(D(position));
}
