using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Valdetor.Rendering.Std;
using Valdetor.Selection;

namespace Valdetor
{
    /// <summary>
    /// A model owns a flat path-keyed map of nodes parented under trf, and remembers which renderer
    /// holds each node's instance.
    /// </summary>
    public class Model
    {
        public string name;
        public Transform trf;
        public List<Mesh> meshes = new List<Mesh>();
        public Dictionary<string, Node> nodes = new Dictionary<string, Node>();

        public record Appearance
        {
            public required int[] materialSlots { get; init; }

            public int GetMatSlotIndex(int flatSlot, int slotInMesh = 0)
            {
                // An empty slot table maps everything to slot 0 rather than throwing on the
                // modulo.
                if (materialSlots.Length == 0) return 0;
                // The uint cast folds the negative check into the bound check, so a flatSlot of -1
                // falls through to the fallback.
                if ((uint)flatSlot < (uint)materialSlots.Length)
                    return materialSlots[flatSlot];

                // Example: with 3 slots, flatSlot 7 and slotInMesh 4 give materialSlots[1].
                return materialSlots[slotInMesh % materialSlots.Length]; // fallback: best-effort
            }
        }
        public Appearance appearance = new Appearance() { materialSlots = new[] { 0 } };

        // routes selection highlight per-node
        public static readonly IDrawGBObjIDs<Transform> GBRouter = new NodeGBRouter();

        public Model()
        {
            trf = new Transform();
            name = null;
        }
        public Model(string name)
        {
            trf = new Transform();
            this.name = name;
        }

        public void ForceResyncMeshes()
        {
            foreach (var trf in trf.children)
            {
                if (trf is Node primn)
                {
                    primn.Sync();
                }
            }
        }

        /// <summary>
        /// Clones srcModel's node tree into a new model that shares meshes but has its own
        /// transforms; appearance null keeps the source's.
        /// </summary>
        public static Model CreateInstance(string name, Model srcModel, Appearance? appearance)
        {
            if (srcModel is null) { throw new ArgumentNullException(nameof(srcModel)); }

            Model instance = new Model(name);

            // set l2p (and current l2w?) = source's l2p
            instance.trf.SetL2P(srcModel.trf.l2p);
            instance.trf.SetParent(srcModel.trf.parent);

            // make a copy of the hierarchy in the source model
            srcModel.nodes.Foreach(kvp =>
            {
                var (path, nSrc) = kvp;
                Node n = new Node(nSrc.name, instance)
                {
                    mesh = nSrc.mesh,
                    matSlot = nSrc.matSlot,
                    matSlotInMesh = nSrc.matSlotInMesh,
                    mdl = instance,
                    fUpdated = 0,
                };
                instance.nodes.Add(path, n);
            });

            instance.nodes.Foreach(kvp =>
            {
                var (path, n) = kvp;
                var nSrc = srcModel.nodes[path];
                // Source nodes without a Node parent hang directly under the new model's root
                // transform.
                if (nSrc.parent != null)
                {
                    var ppath = nSrc.parent.GetTrfPath();
                    // Throws KeyNotFoundException if the source parent's path is not a key of
                    // srcModel.nodes.
                    n.SetParent(instance.nodes[ppath]);
                }
                else
                {
                    n.SetParent(instance.trf);
                }

                // Local-to-parent is copied after parenting so the node sits at the same offset
                // under its new parent.
                n.SetL2P(nSrc.l2p);
            });

            instance.appearance = appearance ?? srcModel.appearance;

            return instance;
        }

        public bool IsInRenderers => nodeRenderers.Count > 0;

        public void AddToRenderers(
            Func<int, StdMeshRendererMkII> resolveRenderer,
            Transform outerTrf = null,
            uint flags = 1)
        {
            // A second call is ignored while any node is still registered; remove first to rebind
            // to other renderers.
            if (IsInRenderers) return;

            foreach (var node in nodes.Values)
            {
                // The node's material slot picks which renderer it goes to, so one model can span
                // several renderers.
                int slot = appearance.GetMatSlotIndex(node.matSlot, node.matSlotInMesh);
                StdMeshRendererMkII renderer = resolveRenderer(slot);
                renderer.AddInstance(node.mesh, node, flags, slot);
                nodeRenderers[node] = renderer;
            }

            if (outerTrf != null) SetOuterTrf(outerTrf);
        }

        // single renderer convenience:
        public void AddToRenderer(
            StdMeshRendererMkII renderer,
            Transform outerTrf = null,
            uint flags = 1) =>
                AddToRenderers(_ => renderer, outerTrf, flags);

        // rebinds every node's instance outerTransformID
        public void SetOuterTrf(Transform outerTrf)
        {
            foreach (var (trf, r) in nodeRenderers) r.SetInstanceParent(trf, outerTrf);
        }

        public void UpdateInAllRenderers()
        {
            foreach (var (trf, r) in nodeRenderers) r.UpdateInstanceTransform(trf);
        }

        public void SetInstanceBits(uint mask, uint bits)
        {
            foreach (var (trf, r) in nodeRenderers) r.SetInstanceBits(trf, mask, bits);
        }

        // write the same extension block to every node's renderer that uses that model
        public int WriteInstanceExt(ReadOnlySpan<byte> block)
        {
            int done = 0;
            foreach (var (trf, r) in nodeRenderers)
                if (r.InstanceExtStride == block.Length && r.WriteInstanceExt(trf, block)) done++;
            return done;
        }

        public int SetInstanceExt<T>(string field, in T value) where T : unmanaged
        {
            int done = 0;
            foreach (var (trf, r) in nodeRenderers)
                if (r.TryGetInstanceExt(trf, out var eb) && eb.Has(field)) { eb.Set(field, in value); done++; }
            return done;
        }

        // remove from one specific renderer (e.g. when the user swaps)
        public void RemoveFromRenderer(StdMeshRendererMkII renderer)
        {
            // Iterates nodes.Values rather than nodeRenderers so the dictionary can be modified
            // inside the loop.
            foreach (var node in nodes.Values)
                if (nodeRenderers.TryGetValue(node, out var r) && ReferenceEquals(r, renderer))
                {
                    renderer.RemoveInstance(node);
                    nodeRenderers.Remove(node);
                }
        }

        // "release" the model from all renderers.
        // maybe call at model delete?
        public void RemoveFromAllRenderers()
        {
            // Clear comes after the loop because removing entries while enumerating would throw.
            foreach (var (trf, r) in nodeRenderers) r.RemoveInstance(trf);
            nodeRenderers.Clear();
        }

        private readonly Dictionary<Transform, StdMeshRendererMkII> nodeRenderers = new();

        // it fucking owns a tree of nodes
        public class Node : Transform<Node>
        {
            public Mesh mesh;
            public int matSlot;
            public int matSlotInMesh;
            public Model mdl;

            public Node() { }

            public Node(string name, Model mdl)
            {
                this.name = name;
                this.mdl = mdl;
            }

            // re-assert this node's l2w into its mesh if the transform changed since last push.
            public void Sync()
            {
                if (mesh == null) { foreach (var child in children) child.Sync(); return; }
                // Pushes only when the node changed after the mesh's last update; the recursive
                // push also refreshes children.
                if (fUpdated > mesh.fUpdated)
                    ComputeMeshL2W(recursive: true);
            }

            // unconditional resync. mostly for cloning stuff + when copying node hierarchies from one model into another
            public void ComputeMeshL2W(bool recursive)
            {
                if (mesh != null)
                {
                    // Meshes are shared between clones, so the last node pushed wins the mesh's
                    // l2w.
                    mesh.l2w = l2w;
                    mesh.Bump();
                }
                if (recursive)
                    foreach (var child in children)
                        child.ComputeMeshL2W(recursive: true);
            }

            // deep-clone a model rooted at srcNode into a new instance model.
            // the new model's hierarchy mirrors this srcNode kain (names, hierarchy, transforms, meshes).
            // SetL2P/SetL2W are the single point that triggers mesh sync, so cloned nodes update their meshes.
            public static Model CreateModelInstance(string name, Node srcNode, Appearance? appearance)
            {
                if (srcNode is null) { throw new ArgumentNullException(nameof(srcNode)); }

                // Model that owns the cloned tree
                Model instance = new Model(name);

                // create nodes all in one go, so we have straight access to child nodes
                var srcNodes = srcNode.RecurseChildward(includeSelf: true).ToList();
                srcNodes.Foreach((nSrc) =>
                {
                    Node n = new Node(nSrc.name, instance)
                    {
                        mesh = nSrc.mesh,
                        matSlot = nSrc.matSlot,
                        matSlotInMesh = nSrc.matSlotInMesh,
                        mdl = instance,
                        fUpdated = 0,
                    };
                    // Duplicate paths throw ArgumentException from Add.
                    instance.nodes.Add(nSrc.GetTrfPath(), n);
                });

                // Pairs clones with sources by position, which relies on instance.nodes
                // enumerating in insertion order, matching srcNodes.
                int si = 0;
                foreach (var (_, n) in instance.nodes)
                {
                    // retrieve counterpart from source
                    var nSrc = srcNodes[si++];

                    // root-most node of source model
                    if (nSrc.parent == null)
                    {
                        double4x4 l2w = nSrc.l2w;

                        n.SetParent(instance.trf);
                        n.SetL2W(l2w);
                        continue;
                    }

                    // retrieve parent from cloned instance
                    string parentKey = nSrc.parent.GetTrfPath();
                    // Only srcNode itself lacks a cloned parent when it is not a root, since its
                    // ancestors were not copied.
                    if (instance.nodes.TryGetValue(parentKey, out Node parentClone))
                    {
                        n.SetParent(parentClone);

                        n.SetL2P(nSrc.l2p);
                    }
                    else
                    {
                        // hmm? pretend the root cat is on top in the same local space as srcNode
                        double4x4 l2w = srcNode.l2w;

                        n.SetParent(instance.trf);
                        n.SetL2W(l2w);
                    }
                }

                instance.appearance = appearance ?? srcNode.mdl.appearance;
                return instance;
            }
        }

        private sealed class NodeGBRouter : IDrawGBObjIDs<Transform>
        {
            public void SetGBObjId(Transform node, float4 gbid)
            {
                // Nodes not currently in any renderer are silently skipped.
                if (node is Node n && n.mdl is { } m && m.nodeRenderers.TryGetValue(node, out var r))
                    r.SetGBObjId(node, gbid);
            }
        }

    }
}
