/*
 * Builds skinned models as a tree of nodes under a root Transform, where each node may carry a
 * SkinnedMesh pairing a Mesh with its skinning data. CreateInstance clones a template in two
 * passes: it first makes one node per template node, sharing the template's SkinnedMesh by
 * reference, then wires parents by name and copies each local-to-parent transform. Sync walks the
 * tree down to the first node whose fUpdated is newer than its mesh's stamp. From there it pushes
 * node l2w into meshes for that whole subtree and bumps them.
 */
using Ellatix.Numerics;
using Valdetor.Rendering;
using valdetor.util;

namespace Valdetor;

public class AttachPointData
{
    public string             Id;
    public KeyHash            IdHash;
    public string             BoneName;
    public int                BoneIdx = -1;
    public float4x4           Offset = float4x4.Identity;
}

public class SkinnedMesh
{
    public Mesh mesh;
    public MeshSkinningData SkinningData;

    public SkinnedMesh(string name) { mesh = new(name); }
    public SkinnedMesh() {}
}
    
public class SkinnedModel
{
    public Armature armature;
    public string name;
    public Transform trf;
    public List<SkinnedMesh> skinnedMeshes = new();
    public Dictionary<string, Node> nodes = new();
    public List<AttachPointData> attachPoints =  new();

    public SkinnedModel()
    {
        this.trf        = new();
        this.name       = null;
    }
    public SkinnedModel(string name)
    {
        this.trf        = new();
        this.name       = name;
    }

    public void AddSkinnedMesh(Mesh mesh, MeshSkinningData skinningData)
    {
        skinnedMeshes.Add(new()
        {
            mesh          = mesh,
            SkinningData  = skinningData
        });
    }
    /// <summary>
    /// Starts only from nodes directly under the model transform; any child that is not a Node is
    /// skipped.
    /// </summary>
    public void ForceResyncMeshes()
    {
        foreach (var child in trf.children)
        {
            if (child is Node node)
                node.Sync();
        }
    }

    public static SkinnedModel CreateInstance(string name, SkinnedModel mdlTemplate)
    {
        var instance    = new SkinnedModel(name);
        // All nodes are created before any parent is set, so the second pass can find any parent
        // by name regardless of dictionary enumeration order.
        mdlTemplate.nodes.Foreach(kvp =>
        {
            var (name, nodeTemplate) = kvp;
            var node        = new Node(nodeTemplate.name, instance)
            {
                skinnedMesh = nodeTemplate.skinnedMesh,
                mdl         = instance,
                fUpdated    = 0,
            };
            instance.nodes.Add(name, node);
        });

        // setup parent-child relationships
        instance.nodes.Foreach(kvp =>
        {
            var (name, node) = kvp;
            // A parent name missing from the instance's nodes makes the indexer throw; nodes
            // without a parent hang off the instance's root transform.
            var nodeTemplate = mdlTemplate.nodes[name];
            var parentName   = nodeTemplate.parent?.name;
            if (parentName != null)
                node.SetParent(instance.nodes[parentName]);
            else
                node.SetParent(instance.trf);
            node.SetL2P(nodeTemplate.l2p);
        });
            
        return instance;
    }

    public SkinnedModel CreateInstance(string name) => CreateInstance(name, this);

    public class Node : Transform<SkinnedModel.Node>
    {
        public SkinnedMesh skinnedMesh;
        public SkinnedModel mdl;

        public Node() {}

        public Node(string name, SkinnedModel mdl)
        {
            this.name = name;
            this.mdl = mdl;
        }

        public void Sync()
        {
            // A node without a mesh never triggers here and only forwards to its children. Once
            // one triggers, the recursive recompute already covers the subtree, so the return
            // skips a second child walk.
            if (skinnedMesh != null && fUpdated > skinnedMesh.mesh.fUpdated)
            {
                ComputeMeshL2W(true);
                return;
            }
            foreach (var child in children)
                child.Sync();
        }

        public void ComputeMeshL2W(bool recursive)
        {
            if (skinnedMesh != null)
            {
                // Bump stamps the mesh's fUpdated from the frame counter, which keeps Sync from
                // re-triggering on this node until the node's own fUpdated passes it.
                skinnedMesh.mesh.l2w = this.l2w;
                skinnedMesh.mesh.Bump();
            }
                
            if (recursive)
            {
                foreach (var child in children)
                    child.ComputeMeshL2W(true);
            }
        }
    }
}
