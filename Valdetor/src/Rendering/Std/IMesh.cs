/*
 * Storage contracts for adding, updating and removing meshes, and for adding skinned models.
 */
using Ellatix.VulkanApi;

namespace Valdetor.Rendering.Std;

public interface IMeshStorage
{
    void AddMesh(Mesh mesh);

    void UpdateMesh(Mesh mesh);

    void RemoveMesh(Mesh mesh);
}

public interface ISkinnedModelStorage
{
    void AddModel(SkinnedModel sm);
}
