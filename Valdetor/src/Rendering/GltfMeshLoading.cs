/*
 * Turns a glTF document held by GltfLoader into engine models. LoadModel and LoadSkinnedModel
 * convert every glTF mesh through LoadMesh, which builds one GPU-backed Mesh per primitive. They
 * then rebuild the default scene's node tree with LoadNode and attach meshes and world matrices to
 * it; LoadGeometry instead flattens the scene into one world-space position and index list. The
 * gltfMeshStart array links the mesh pass to the node pass by mapping a glTF mesh index to the
 * slot of its first converted primitive, so meshes must be loaded before the hierarchy is built.
 * Index data is widened to 32 bits, each triangle's winding is reversed, and CheckRange guards the
 * reads from the raw binary buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using glTFLoader.Schema;

namespace Valdetor.Rendering;

public class GltfMeshLoading(GltfLoader _loader)
{
    /// <summary>
    /// Bit flags that choose which vertex attributes LoadMesh allocates and copies; ReadAll is -1
    /// with every bit set, so HasFlag succeeds for every member.
    /// </summary>
    public enum VertexImportFlags
    {
        None,
        Positions = 1,
        Normals = 2,
        Tangents = 4,
        UVs = 8,
        VertexColors = 16,
        ReadAll = -1,
    }
    
    private readonly GltfLoader loader = _loader;
    
    /// <summary>
    /// Builds a Model whose meshes list holds one Mesh per glTF primitive, in glTF mesh order and
    /// then primitive order, and whose nodes map each node's transform path to the node.
    /// </summary>
    public Model LoadModel(VertexImportFlags flags = VertexImportFlags.ReadAll)
    {
        var mdl = new Model(loader.GetAssetName());

        // gltfMeshStart[i] becomes the index in mdl.meshes of glTF mesh i's first primitive; the
        // mesh loop below must fill it before BuildMdlHierarchy runs, because LoadNode reads it.
        var gltfMeshStart = new int[loader.modelGltf.Meshes.Length];

        // Recursively converts a glTF node and its subtree, parenting each child to the node built
        // for its parent, and returns the subtree root still unparented.
        Model.Node BuildMdlHierarchy(int iNode)
        {
            var gltfNode = loader.modelGltf.Nodes[iNode];
            var node = LoadNode(gltfNode, iNode, mdl, gltfMeshStart);

            if (gltfNode.Children.NotNullOrEmpty())
            {
                foreach (var iCh in gltfNode.Children)
                    BuildMdlHierarchy(iCh).SetParent(node);
            }

            return node;
        }

        // Keyed by the first primitive's Mesh, this holds the meshes of the remaining primitives
        // so the node pass can give each one its own node; single-primitive meshes get no entry.
        var gltfMeshMultiply = new Dictionary<Mesh, List<Mesh>>();
        for (var iMesh = 0; iMesh < loader.modelGltf.Meshes.Length; iMesh++)
        {
            var gltfMesh = loader.modelGltf.Meshes[iMesh];
            // Example: if glTF meshes 0 and 1 have 3 and 1 primitives, their starts are 0 and 3,
            // and mesh 1's only primitive lands at mdl.meshes[3].
            gltfMeshStart[iMesh] = mdl.meshes.Count;
            var meshes = LoadMesh(gltfMesh, iMesh, flags);
            foreach (var mesh in meshes)
                mdl.meshes.Add(mesh);

            if (meshes.Length > 1)
            {
                var multiply = new List<Mesh>(meshes.Length - 1);
                for (var i = 1; i < meshes.Length; i++)
                    multiply.Add(meshes[i]); 
                gltfMeshMultiply[meshes[0]] = multiply;
            }
        }

        // Uses the document's default scene, or scene 0 when none is set; nodes outside this scene
        // are not loaded.
        var rootNodeIndices = loader.modelGltf.Scenes[loader.modelGltf.Scene ?? 0].Nodes;
        var tempNodes = new Model.Node[rootNodeIndices.Length];
        for (var i = 0; i < rootNodeIndices.Length; i++)
            tempNodes[i] = BuildMdlHierarchy(rootNodeIndices[i]);

        // Roots are parented to the model transform only after every subtree has been built.
        for (var i = 0; i < rootNodeIndices.Length; i++)
            tempNodes[i].SetParent(mdl.trf);

        foreach (var tempRoot in tempNodes)
        {
            // ToList takes a snapshot of the subtree, so the extra nodes created below are
            // registered by the inner loop itself and are not walked again.
            var artificialHierarchy = tempRoot.RecurseChildward(true).ToList();
            
            foreach (var node in artificialHierarchy)
            {
                mdl.nodes.Add(node.GetTrfPath(), node);
                
                if (node.mesh != null)
                {
                    // The world matrix combines the model transform's local matrix with the node's
                    // l2w; every extra primitive of the same glTF mesh shares this matrix.
                    var l2w = mdl.trf.l2p.AsDouble4x4() * node.l2w;
                    node.mesh.l2w = l2w;

                    if (gltfMeshMultiply.TryGetValue(node.mesh, out var multId))
                    {
                        for (var iMultiply = 0; iMultiply < multId.Count; iMultiply++)
                        {
                            var mult = multId[iMultiply];
                            mult.l2w = l2w;
                            // Extra primitives are numbered from 2, matching the (n) suffix
                            // LoadMesh gave the same primitive's Mesh.
                            var newNode = new Model.Node($"{node.name}({iMultiply + 2})", mdl);
                            newNode.mesh = mult;
                            // The primitives were appended consecutively, so node.matSlot plus
                            // iMultiply + 1 is the extra mesh's own index in mdl.meshes. For
                            // example, a node on mesh 3 with two extra primitives gives slots 4
                            // and 5, with matSlotInMesh 1 and 2.
                            newNode.matSlot = node.matSlot + iMultiply + 1;
                            newNode.matSlotInMesh = iMultiply + 1;
                            newNode.SetParent(node);
                            mdl.nodes.Add(newNode.GetTrfPath(), newNode);
                        }
                    }
                }
            }
        }
            
        
        return mdl;
    }

    /// <summary>
    /// Flattens the default scene into one world-space triangle list, with root applied after every
    /// node transform. Only positions are read and no Mesh objects are created; a glTF mesh used by
    /// several nodes is emitted once per node.
    /// </summary>
    public (List<float3> vertices, List<uint> indices) LoadGeometry(float4x4 root)
    {
        var gltf = loader.modelGltf;

        var vertices = new List<float3>();
        var indices = new List<uint>();

        void AddNode(int iNode, double4x4 parentL2w)
        {
            var gltfNode = gltf.Nodes[iNode];

            // The local matrix goes on the left of the parent's, the same child-first order used
            // inside NodeL2P. Composition is done in double precision, and positions are cast back
            // to float only after they are transformed.
            var l2w = NodeL2P(gltfNode).AsDouble4x4() * parentL2w;

            if (gltfNode.Mesh != null)
            {
                foreach (var prim in gltf.Meshes[gltfNode.Mesh.Value].Primitives)
                    AddPrimitive(prim, l2w);
            }

            if (gltfNode.Children.NotNullOrEmpty())
            {
                foreach (var child in gltfNode.Children)
                    AddNode(child, l2w);
            }
        }

        void AddPrimitive(MeshPrimitive p, double4x4 l2w)
        {
            // Each primitive must have float3 positions and indices; anything else throws and ends
            // the whole call.
            if (!p.Attributes.TryGetValue("POSITION", out var posAcc))
                throw new Exception("Primitive without POSITION attribute");

            var accPos = gltf.Accessors[posAcc];
            if (accPos.Type != Accessor.TypeEnum.VEC3 || accPos.ComponentType != Accessor.ComponentTypeEnum.FLOAT)
                throw new Exception("POSITION attribute must be VEC3 FLOAT");

            var posView = gltf.BufferViews[accPos.BufferView!.Value];
            var posBin = glTFLoader.Interface.LoadBinaryBuffer(gltf, posView.Buffer, loader.GetFilePath());

            // baseVertex is the number of vertices already emitted and is added to every index of
            // this primitive. For example, a second primitive that follows 24 vertices maps its
            // index 0 to 24.
            var baseVertex = (uint)vertices.Count;

            // Reads accPos.Count consecutive float3 values starting at the view offset plus the
            // accessor offset; AsSpan throws if that range runs past the end of the buffer.
            var posSpan = MemoryMarshal.Cast<byte, float3>(posBin
                .AsSpan(posView.ByteOffset + accPos.ByteOffset,
                    accPos.Count * Unsafe.SizeOf<float3>()));

            for (var i = 0; i < posSpan.Length; i++)
            {
                var v = posSpan[i];
                var wv = l2w.MultiplyPoint(new double3(v.X, v.Y, v.Z));
                vertices.Add(new float3((float)wv.X, (float)wv.Y, (float)wv.Z));
            }

            if (p.Indices == null)
                throw new Exception("Primitive without indices");

            var accIdx = gltf.Accessors[p.Indices.Value];
            var idxView = gltf.BufferViews[accIdx.BufferView!.Value];
            // The span runs to the end of the buffer and is cut to accIdx.Count only after the
            // cast to the component type.
            var idxBin = glTFLoader.Interface.LoadBinaryBuffer(gltf, idxView.Buffer, loader.GetFilePath())
                .AsSpan(idxView.ByteOffset + accIdx.ByteOffset);

            var indexStart = indices.Count;

            if (accIdx.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_INT)
            {
                var span = MemoryMarshal.Cast<byte, uint>(idxBin).Slice(0, accIdx.Count);
                for (var i = 0; i < span.Length; i++)
                    indices.Add(baseVertex + span[i]);
            }
            else if (accIdx.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_SHORT)
            {
                var span = MemoryMarshal.Cast<byte, ushort>(idxBin).Slice(0, accIdx.Count);
                for (var i = 0; i < span.Length; i++)
                    indices.Add(baseVertex + span[i]);
            }
            else
            {
                throw new Exception("Only uint16/uint32 indices supported");
            }

            // Swaps the second and third index of each full triangle from this primitive, which
            // reverses winding; for example, 10,11,12 becomes 10,12,11.
            for (var i = indexStart; i + 2 < indices.Count; i += 3)
                (indices[i + 1], indices[i + 2]) = (indices[i + 2], indices[i + 1]);
        }

        foreach (var iNode in gltf.Scenes[gltf.Scene ?? 0].Nodes)
            AddNode(iNode, root.AsDouble4x4());

        return (vertices, indices);
    }

    /// <summary>
    /// Returns a node's local-to-parent matrix. It uses the explicit matrix when the node has one;
    /// otherwise it builds the matrix from translation, rotation and scale, each defaulting to
    /// zero, identity or one when absent.
    /// </summary>
    private static float4x4 NodeL2P(glTFLoader.Schema.Node gltfNode)
    {
        if (gltfNode.ShouldSerializeMatrix())
        {
            // glTF lists a matrix column by column, so copying the 16 values in order into
            // M11..M44 turns each glTF column into a row here and puts the translation, elements
            // 12 to 14, in M41 to M43.
            return new float4x4
            {
                M11 = gltfNode.Matrix[0],
                M12 = gltfNode.Matrix[1],
                M13 = gltfNode.Matrix[2],
                M14 = gltfNode.Matrix[3],
                M21 = gltfNode.Matrix[4],
                M22 = gltfNode.Matrix[5],
                M23 = gltfNode.Matrix[6],
                M24 = gltfNode.Matrix[7],
                M31 = gltfNode.Matrix[8],
                M32 = gltfNode.Matrix[9],
                M33 = gltfNode.Matrix[10],
                M34 = gltfNode.Matrix[11],
                M41 = gltfNode.Matrix[12],
                M42 = gltfNode.Matrix[13],
                M43 = gltfNode.Matrix[14],
                M44 = gltfNode.Matrix[15],
            };
        }
        else
        {
            var l = gltfNode.ShouldSerializeTranslation()
                ? new float3(gltfNode.Translation) : float3.Zero;
            var r = gltfNode.ShouldSerializeRotation()
                ? new floatQuat(gltfNode.Rotation) : floatQuat.Identity;
            var s = gltfNode.ShouldSerializeScale()
                ? new float3(gltfNode.Scale) : float3.One;
            // Scale, then rotation, then translation, left to right; this is the same child-first
            // order callers use when they multiply by a parent matrix.
            var l2p = float4x4.CreateScale(s) *
                      float4x4.CreateFromQuaternion(r) *
                      float4x4.CreateTranslation(l);
            return l2p;
        }
    }

    /// <summary>
    /// Follows the same flow as LoadModel, but first builds an Armature from skin _skinIndex, then
    /// attaches per-primitive skinning data to each mesh. Every primitive must carry JOINTS_0 and
    /// WEIGHTS_0, or LoadSkinningData throws.
    /// </summary>
    public SkinnedModel LoadSkinnedModel(VertexImportFlags flags = VertexImportFlags.ReadAll, int _skinIndex = 0)
    {
        var mdl = new SkinnedModel(loader.GetAssetName());

        var gltfMeshStart = new int[loader.modelGltf.Meshes.Length];

        SkinnedModel.Node BuildMdlHierarchy(int iNode)
        {
            var gltfNode = loader.modelGltf.Nodes[iNode];
            // gltfMeshStart maps the glTF mesh index to its first primitive's skinned mesh.
            var node = LoadNode(gltfNode, iNode, mdl, gltfMeshStart);

            if (gltfNode.Children.NotNullOrEmpty())
            {
                foreach (var iCh in gltfNode.Children)
                    BuildMdlHierarchy(iCh).SetParent(node);
            }

            return node;
        }

        // Finds the armature node, registers its direct joint children as root bones, then adds
        // one BoneData per joint in the skin's joint order.
        void BuildBoneTree(Armature _armature, Skin _skin, glTFLoader.Schema.Node[] _nodes)
        {
            glTFLoader.Schema.Node _armatureNode = null;

            // The armature node is the first node, by index, that is not a joint and has no mesh,
            // morph weights or skin; only its direct children are considered below.
            for (var i = 0; i < _nodes.Length; i++)
            {
                if (_skin.Joints.Contains(i))
                    continue;

                if (_nodes[i].Mesh == null &&
                    _nodes[i].Weights == null &&
                    _nodes[i].Skin == null)
                {
                    _armatureNode = _nodes[i];
                    break;
                }
            }

            // Root bones are counted first so rootBoneNames can be sized exactly; the second pass
            // fills it in child order.
            var rootBones = 0;
            foreach (var iCh in _armatureNode.Children)
            {
                if (_skin.Joints.Contains(iCh))
                    rootBones++;
            }

            var rootBoneNames = new string[rootBones];
            var iBone = 0;
            foreach (var iCh in _armatureNode.Children)
            {
                if (_skin.Joints.Contains(iCh))
                { 
                    rootBoneNames[iBone] = _nodes[iCh].Name;
                    iBone++;
                }
            }
            
            _armature.SetRootBones(rootBoneNames);
            
            // boneIdx is the position in _skin.Joints, which in glTF is also the order of the
            // inverse bind matrices handed to the Armature.
            for (var i = 0; i < _skin.Joints.Length; i++)
            {
                var boneData = new BoneData();
                boneData.boneIdx = i;
                
                var node = _nodes[_skin.Joints[i]];
                var childCount = node.Children?.Length ?? 0;
                boneData.boneName = node.Name;
                // childBoneNames lists every child node of the joint by name, whether or not the
                // child is itself a joint.
                boneData.childBoneNames = new string[childCount];
                for (var iCh = 0; iCh < childCount; iCh++)
                {
                    boneData.childBoneNames[iCh] = _nodes[node.Children[iCh]].Name;
                }
                boneData.boneNodeTranslation = new float3(node.Translation);
                boneData.boneNodeRotation = new floatQuat(node.Rotation);
                
                _armature.AddBone(boneData);
            }
        }

        var gltfSkin = loader.modelGltf.Skins[_skinIndex];
        
        // Calling .Value on a null InverseBindMatrices throws InvalidOperationException, so a skin
        // without inverse bind matrices cannot be loaded.
        var idx = gltfSkin.InverseBindMatrices!.Value;
        var inverseBindMatrices = loader.ReadMat4Buffer(idx);
        mdl.armature = new Armature(inverseBindMatrices);

        BuildBoneTree(mdl.armature, gltfSkin, loader.modelGltf.Nodes);

        var gltfMeshMultiply = new Dictionary<SkinnedMesh, List<SkinnedMesh>>();
        for (var iGm = 0; iGm < loader.modelGltf.Meshes.Length; iGm++)
        {
            var gltfMesh = loader.modelGltf.Meshes[iGm];
            // Same start-index bookkeeping as in LoadModel, here pointing into mdl.skinnedMeshes.
            gltfMeshStart[iGm] = mdl.skinnedMeshes.Count;
            var meshes = LoadMesh(gltfMesh, iGm, flags);

            for (var i = 0; i < meshes.Length; i++)
            {
                var m = meshes[i];
                // i is the primitive index, so each Mesh gets the joints and weights of the
                // primitive it was built from.
                var skinData = LoadSkinningData(gltfMesh, iGm, m, i);
                mdl.AddSkinnedMesh(m, skinData);
            }

            if (meshes.Length > 1)
            {
                // These lookups assume each AddSkinnedMesh call appends exactly one entry to
                // skinnedMeshes, in call order.
                var sm0 = mdl.skinnedMeshes[gltfMeshStart[iGm]];
                var multiply = new List<SkinnedMesh>(meshes.Length - 1);
                for (var i = 1; i < meshes.Length; i++)
                    multiply.Add(mdl.skinnedMeshes[gltfMeshStart[iGm] + i]);

                gltfMeshMultiply[sm0] = multiply;
            }
        }

        var rootNodeIndices = loader.modelGltf.Scenes[loader.modelGltf.Scene ?? 0].Nodes;
        var tempNodes = new SkinnedModel.Node[rootNodeIndices.Length];
        for (var i = 0; i < rootNodeIndices.Length; i++)
            tempNodes[i] = BuildMdlHierarchy(rootNodeIndices[i]);

        for (var i = 0; i < rootNodeIndices.Length; i++)
            tempNodes[i].SetParent(mdl.trf);

        foreach (var tempRoot in tempNodes)
        {
            var artificialHierarchy = tempRoot.RecurseChildward(true).ToList();
            
            foreach (var node in artificialHierarchy)
            {
                mdl.nodes.Add(node.GetTrfPath(), node);
                
                if (node.skinnedMesh != null)
                {
                    var l2w = mdl.trf.l2p.AsDouble4x4() * node.l2w;
                    node.skinnedMesh.mesh.l2w = l2w;
                    
                    if (gltfMeshMultiply.TryGetValue(node.skinnedMesh, out var multId))
                    {
                        for (var iMultiply = 0; iMultiply < multId.Count; iMultiply++)
                        {
                            var mult = multId[iMultiply];
                            mult.mesh.l2w = l2w;
                            // Extra primitive nodes here get a name, mesh and parent, but no
                            // matSlot.
                            var newNode = new SkinnedModel.Node($"{node.name}({iMultiply + 2})", mdl);
                            newNode.skinnedMesh = mult;
                            newNode.SetParent(node);
                            mdl.nodes.Add(newNode.GetTrfPath(), newNode);
                        }
                    }
                }
            }
        }
            
        
        return mdl;
    }

    /// <summary>
    /// Creates a Model.Node with its local matrix. When the glTF node has a mesh, the node also
    /// gets the Mesh for that mesh's first primitive and a matSlot equal to that mesh's index.
    /// </summary>
    private Model.Node LoadNode(glTFLoader.Schema.Node gltfNode, int iNode, Model mdl, int[] gltfMeshStart = null)
    {
        var node = new Model.Node(gltfNode.Name ?? $"Node_{iNode}", mdl);

        node.SetL2P(NodeL2P(gltfNode));

        // Example: with gltfMeshStart {0, 3}, a node on glTF mesh 1 gets mdl.meshes[3]. With no
        // gltfMeshStart, the glTF mesh index is used directly, which lines up only when every mesh
        // has a single primitive.
        var iMesh = gltfNode.Mesh.HasValue ? gltfMeshStart != null ? gltfMeshStart[gltfNode.Mesh.Value] : gltfNode.Mesh.Value : -1;
        node.mesh = iMesh >= 0 ? mdl.meshes[iMesh] : null;

        if (iMesh >= 0)
        {
            node.matSlot = iMesh;
        }
        
        return node;
    }

    /// <summary>
    /// Skinned counterpart of the method above; it builds the same local matrix as NodeL2P inline
    /// and sets no matSlot.
    /// </summary>
    private SkinnedModel.Node LoadNode(glTFLoader.Schema.Node gltfNode, int iNode, SkinnedModel mdl, int[] gltfMeshStart = null)
    {
        var node = new SkinnedModel.Node(gltfNode.Name ?? $"Node_{iNode}", mdl);

        if (gltfNode.ShouldSerializeMatrix())
        {
            var mat = new float4x4
            {
                M11 = gltfNode.Matrix[0],
                M12 = gltfNode.Matrix[1],
                M13 = gltfNode.Matrix[2],
                M14 = gltfNode.Matrix[3],
                M21 = gltfNode.Matrix[4],
                M22 = gltfNode.Matrix[5],
                M23 = gltfNode.Matrix[6],
                M24 = gltfNode.Matrix[7],
                M31 = gltfNode.Matrix[8],
                M32 = gltfNode.Matrix[9],
                M33 = gltfNode.Matrix[10],
                M34 = gltfNode.Matrix[11],
                M41 = gltfNode.Matrix[12],
                M42 = gltfNode.Matrix[13],
                M43 = gltfNode.Matrix[14],
                M44 = gltfNode.Matrix[15],
            };
            
            node.SetL2P(mat);
        }
        else
        {
            var l = gltfNode.ShouldSerializeTranslation()
                ? new float3(gltfNode.Translation) : float3.Zero;
            var r = gltfNode.ShouldSerializeRotation()
                ? new floatQuat(gltfNode.Rotation) : floatQuat.Identity;
            var s = gltfNode.ShouldSerializeScale()
                ? new float3(gltfNode.Scale) : float3.One;
            var l2p = float4x4.CreateScale(s) *
                      float4x4.CreateFromQuaternion(r) *
                      float4x4.CreateTranslation(l);

            node.SetL2P(l2p);
        }
        
        var iMesh = gltfNode.Mesh.HasValue ? gltfMeshStart != null ? gltfMeshStart[gltfNode.Mesh.Value] : gltfNode.Mesh.Value : -1;
        node.skinnedMesh = iMesh >= 0 ? mdl.skinnedMeshes[iMesh] : null;
        
        return node;
    }

    /// <summary>
    /// Builds one Mesh per primitive of a glTF mesh. Each Mesh has vertex buffers for the channels
    /// chosen by flags, sized to the POSITION count, plus a 32-bit index buffer.
    /// </summary>
    private unsafe Mesh[] LoadMesh(glTFLoader.Schema.Mesh gltfMesh, int iMesh, VertexImportFlags flags)
    {
        // Copies each requested attribute that the primitive has into the mesh's mapped channel
        // buffers. Only POSITION is mandatory, and an attribute present with the wrong type or
        // component type throws.
        void CopyVertexAttributes(Mesh mesh, MeshPrimitive primitive, VertexImportFlags mx)
        {
            if (mx.HasFlag(VertexImportFlags.Positions))
            {
                if (!primitive.Attributes.TryGetValue("POSITION", out var iPosAcc))
                    throw new Exception("Primitive without POSITION attribute");
                var posAcc = loader.modelGltf.Accessors[iPosAcc];
                var posView = loader.modelGltf.BufferViews[posAcc.BufferView!.Value];
                var buffPos = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, posView.Buffer, loader.GetFilePath());

                // Taking the address of the start element throws IndexOutOfRangeException when the
                // start lies outside the array; CheckRange then checks the end of the range.
                fixed (byte* pPos = &buffPos[posView.ByteOffset + posAcc.ByteOffset])
                {
                    if (posAcc is
                        { Type: Accessor.TypeEnum.VEC3, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                    {
                        // Stride equals element size here, so the source is read as tightly packed
                        // float3 data, and its count may not exceed the mesh's vertex count.
                        CheckRange(buffPos, posView.ByteOffset + posAcc.ByteOffset, posAcc.Count,
                            Unsafe.SizeOf<float3>(), Unsafe.SizeOf<float3>(), mesh.nverts, "POSITION");
                        using var map = mesh[VertexChannels.Position].buffer.Map();
                        MemUtil.CopyAdv(pPos, map.MapPtr, posAcc.Count, ByteSize.Of<float3>(), 0,
                            ByteSize.Of<float3>(), 0, ByteSize.Of<float4>());

                        // The position channel holds one float4 per vertex; W is set to 1 after
                        // the float3 copy so each position is a homogeneous point.
                        var scalar4Buffer = map.AsSpan<float4>();
                        for (var i = 0; i < scalar4Buffer.Length; i++)
                            scalar4Buffer[i].W = 1;
                    }
                    else
                        throw new Exception("POSITION attribute must be VEC3 FLOAT");
                }
            }

            if (mx.HasFlag(VertexImportFlags.Normals) && primitive.Attributes.TryGetValue("NORMAL", out var iNormAcc))
            {
                var normAcc = loader.modelGltf.Accessors[iNormAcc];
                var normView = loader.modelGltf.BufferViews[normAcc.BufferView ?? 0];
                var buffNorm = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, normView.Buffer, loader.GetFilePath());
                using (var map = mesh[VertexChannels.Normal].buffer.Map())
                fixed (byte* pNorm = &buffNorm[normView.ByteOffset + normAcc.ByteOffset])
                {
                    if (normAcc is { Type: Accessor.TypeEnum.VEC3, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                    {
                        CheckRange(buffNorm, normView.ByteOffset + normAcc.ByteOffset, normAcc.Count,
                            Unsafe.SizeOf<float3>(), Unsafe.SizeOf<float3>(), mesh.nverts, "NORMAL");
                        // Normals are widened into float4 slots like positions, but their W is not
                        // written.
                        MemUtil.CopyAdv(pNorm, map.MapPtr, normAcc.Count, ByteSize.Of<float3>(), 0,
                            ByteSize.Of<float3>(), 0, ByteSize.Of<float4>());
                    }
                    else
                        throw new Exception("NORMAL attribute must be VEC3 FLOAT");
                }
            }

            if (mx.HasFlag(VertexImportFlags.Tangents) && primitive.Attributes.TryGetValue("TANGENT", out var iTangAcc))
            {
                var tangAcc = loader.modelGltf.Accessors[iTangAcc];
                var tangView = loader.modelGltf.BufferViews[tangAcc.BufferView ?? 0];
                var buffTang = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, tangView.Buffer, loader.GetFilePath());
                using (var map = mesh[VertexChannels.Tangent].buffer.Map())
                fixed (byte* pTang = &buffTang[tangView.ByteOffset + tangAcc.ByteOffset])
                {
                    if (tangAcc is { Type: Accessor.TypeEnum.VEC4, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                    {
                        // Tangents are checked and copied in bytes: the whole buffer view must fit
                        // in nverts times 16 bytes and is copied raw, without reformatting.
                        CheckRange(buffTang, tangView.ByteOffset + tangAcc.ByteOffset, tangView.ByteLength,
                            1, 1, (long)mesh.nverts * Unsafe.SizeOf<float4>(), "TANGENT");
                        mesh[VertexChannels.Tangent].CopyBuffer(pTang, ByteSize.Of(tangView.ByteLength));
                    }
                    else
                        throw new Exception("TANGENT attribute must be VEC4 FLOAT");
                }
            }

            if (mx.HasFlag(VertexImportFlags.UVs) &&
                primitive.Attributes.TryGetValue("TEXCOORD_0", out var iUv0Acc))
            {
                var uv0Acc = loader.modelGltf.Accessors[iUv0Acc];

                var uv0View = loader.modelGltf.BufferViews[uv0Acc.BufferView ?? 0];
                var buffUv = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, uv0View.Buffer, loader.GetFilePath());
                
                // The map stays open for both texture coordinate sets because both go into the
                // same TexCoord01 channel, one float4 slot per vertex.
                using var map = mesh[VertexChannels.TexCoord01].buffer.Map();

                fixed (byte* pUv = &buffUv[uv0View.ByteOffset + uv0Acc.ByteOffset])
                {
                    if (uv0Acc is { Type: Accessor.TypeEnum.VEC2, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                    {
                        CheckRange(buffUv, uv0View.ByteOffset + uv0Acc.ByteOffset, uv0Acc.Count,
                            Unsafe.SizeOf<float2>(), Unsafe.SizeOf<float2>(), mesh.nverts, "TEXCOORD_0");
                        MemUtil.CopyAdv(pUv, map.MapPtr, uv0Acc.Count, ByteSize.Of<float2>(), 0,
                            ByteSize.Of<float2>(), 0, ByteSize.Of<float4>());
                    }
                    else
                        throw new Exception("TEXCOORD_0 attribute must be VEC2 FLOAT");
                }

                // TEXCOORD_1 is read only when UVs are requested and TEXCOORD_0 exists.
                if (primitive.Attributes.TryGetValue("TEXCOORD_1", out var iUv1Acc))
                {
                    var uv1Acc = loader.modelGltf.Accessors[iUv1Acc];
                    var uv1View = loader.modelGltf.BufferViews[uv1Acc.BufferView ?? 0];
                    var buffUv1 = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, uv1View.Buffer, loader.GetFilePath());
                    fixed (byte* pUv1 = &buffUv1[uv1View.ByteOffset + uv1Acc.ByteOffset])
                    {
                        if (uv1Acc is
                            { Type: Accessor.TypeEnum.VEC2, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                        {
                            CheckRange(buffUv1, uv1View.ByteOffset + uv1Acc.ByteOffset, uv1Acc.Count,
                                Unsafe.SizeOf<float2>(), Unsafe.SizeOf<float2>(), mesh.nverts, "TEXCOORD_1");
                            // The 8 in place of TEXCOORD_0's 0 puts UV1 eight bytes into each
                            // slot, after UV0's two floats.
                            MemUtil.CopyAdv(pUv1, map.MapPtr, uv1Acc.Count, ByteSize.Of<float2>(), 0,
                                ByteSize.Of<float2>(), 8, ByteSize.Of<float4>());
                        }
                        else
                            throw new Exception("TEXCOORD_1 attribute must be VEC2 FLOAT");
                    }
                }
            }

            if (mx.HasFlag(VertexImportFlags.VertexColors) &&
                primitive.Attributes.TryGetValue("COLOR_0", out var iCAcc))
            {
                var cAcc = loader.modelGltf.Accessors[iCAcc];
                var cView = loader.modelGltf.BufferViews[cAcc.BufferView ?? 0];
                var buffC = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, cView.Buffer, loader.GetFilePath());

                using var map = mesh[VertexChannels.Color].buffer.Map();

                fixed (byte* pC = &buffC[cView.ByteOffset + cAcc.ByteOffset])
                {
                    if (cAcc is { Type: Accessor.TypeEnum.VEC4, ComponentType: Accessor.ComponentTypeEnum.FLOAT })
                    {
                        // Like tangents, colors are copied as the raw bytes of the whole view,
                        // bounded by nverts times 16 bytes.
                        CheckRange(buffC, cView.ByteOffset + cAcc.ByteOffset, cView.ByteLength,
                            1, 1, (long)mesh.nverts * Unsafe.SizeOf<float4>(), "COLOR");
                        mesh[VertexChannels.Color].CopyBuffer(pC, ByteSize.Of(cView.ByteLength));
                    }
                    else
                        throw new Exception("COLOR attribute must be VEC4 FLOAT");
                }
            }
        }

        // Fills the mesh's 32-bit index buffer from the primitive's index accessor, then reverses
        // triangle winding with go; LoadMesh has already made sure the indices exist.
        void CopyIndices(Mesh mesh, MeshPrimitive p)
        {
            var idxAcc = loader.modelGltf.Accessors[p.Indices!.Value];
            var idxView = loader.modelGltf.BufferViews[idxAcc.BufferView!.Value];
            var buffIdx = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, idxView.Buffer, loader.GetFilePath());

            fixed (byte* pIdx = &buffIdx[idxView.ByteOffset + idxAcc.ByteOffset])
            {
                if (idxAcc.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_INT)
                {
                    // 32-bit indices are copied as the whole view's bytes; that byte count must
                    // not exceed idxAcc.Count times 4 and must fit within the source buffer.
                    CheckRange(buffIdx, idxView.ByteOffset + idxAcc.ByteOffset, idxView.ByteLength,
                        1, 1, (long)idxAcc.Count * sizeof(uint), "Index");
                    mesh.CopyIndexBuffer(pIdx, ByteSize.Of(idxView.ByteLength));

                    using var map = mesh.indexBuffer.Map();
                    go(map.MapPtr, idxAcc.Count);
                }
                else if (idxAcc.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_SHORT)
                {
                    // 16-bit indices are widened one by one into the uint buffer, because the
                    // index buffer was created as Uint32.
                    CheckRange(buffIdx, idxView.ByteOffset + idxAcc.ByteOffset, idxAcc.Count,
                        sizeof(ushort), sizeof(ushort), idxAcc.Count, "Index");
                    using var map = mesh.indexBuffer.Map();
                    var dst = (uint*)map.MapPtr;
                    for (var i = 0; i < idxAcc.Count; i++)
                        dst[i] = ((ushort*)pIdx)[i];
                    
                    go(map.MapPtr, idxAcc.Count);
                }
                else
                    throw new Exception("Only uint16/uint32 indices supported");
            }
        }

        // Only meshes with several primitives get numbered names, so a single-primitive mesh keeps
        // its glTF name unchanged.
        var multiPrim = gltfMesh.Primitives.Length > 1;

        var meshes = new Mesh[gltfMesh.Primitives.Length];

        for (var iMp = 0; iMp < gltfMesh.Primitives.Length; iMp++)
        {
            var prim = gltfMesh.Primitives[iMp];
            var channels = VertexChannels.None;
            // Channels are allocated for every requested flag, whether or not the primitive has
            // that attribute; CopyVertexAttributes skips missing attributes and leaves those
            // channels unwritten.
            if (flags.HasFlag(VertexImportFlags.Positions))
                channels |= VertexChannels.Position;
            if (flags.HasFlag(VertexImportFlags.Normals))
                channels |= VertexChannels.Normal;
            if (flags.HasFlag(VertexImportFlags.Tangents))
                channels |= VertexChannels.Tangent;
            if (flags.HasFlag(VertexImportFlags.UVs))
                channels |= VertexChannels.TexCoord01;
            if (flags.HasFlag(VertexImportFlags.VertexColors))
                channels |= VertexChannels.Color;
        
            if (!prim.Attributes.TryGetValue("POSITION", out var iPosAcc))
                throw new Exception("Primitive without POSITION attribute");
            // The POSITION count sets the vertex count of every channel, and the index accessor's
            // count sets the index buffer size.
            var posCount = loader.modelGltf.Accessors[iPosAcc].Count;

            if (prim.Indices == null)
                throw new Exception("Primitive without indices");
            var indCount = loader.modelGltf.Accessors[prim.Indices.Value].Count;
            
            var mesh = new Mesh(
                multiPrim ? $"{gltfMesh.Name}({iMp+1})" : gltfMesh.Name
            ).WithBuffersFor(channels, posCount)
                .WithIndexBuffer(VkIndexType.Uint32, indCount)
                .Enabled(true);
            
            mesh.l2w = double4x4.Identity;
            // A primitive without a material uses material 0.
            mesh.material = prim.Material ?? 0;

            CopyVertexAttributes(mesh, prim, flags);
            CopyIndices(mesh, prim);
            mesh.UpdateCoords();

            meshes[iMp] = mesh;
        }
        
        return meshes;
    }
    /// <summary>
    /// Reads four joint indices and four weights per vertex of one primitive into a
    /// MeshSkinningData for mesh, rescaling the weights so each vertex's four sum to 1.
    /// </summary>
    private unsafe MeshSkinningData LoadSkinningData(
                glTFLoader.Schema.Mesh gltfMesh,
                int iMesh,
                Mesh mesh,
                int primitiveIndex = 0)
    {
        var md = new MeshSkinningData(mesh);

        var prim = gltfMesh.Primitives[primitiveIndex];

        if (!prim.Attributes.TryGetValue("JOINTS_0", out var iJointsAcc))
            throw new Exception($"Mesh[{iMesh}] primitive missing JOINTS_0");

        if (!prim.Attributes.TryGetValue("WEIGHTS_0", out var iWeightsAcc))
            throw new Exception($"Mesh[{iMesh}] primitive missing WEIGHTS_0");

        var jointsAcc  = loader.modelGltf.Accessors[iJointsAcc];
        var weightsAcc = loader.modelGltf.Accessors[iWeightsAcc];

        if (jointsAcc.Type != Accessor.TypeEnum.VEC4)
            throw new Exception("JOINTS_0 must be VEC4");

        if (weightsAcc.Type != Accessor.TypeEnum.VEC4)
            throw new Exception("WEIGHTS_0 must be VEC4");

        var count = jointsAcc.Count;

        // Both counts must equal the mesh's vertex count, so the skinning data lines up one-to-one
        // with the vertices.
        if (weightsAcc.Count != count || count != mesh.nverts)
            throw new Exception($"Skin attribute counts do not match vertex count (J:{jointsAcc.Count} W:{weightsAcc.Count} V:{mesh.nverts})");

        var jointsView  = loader.modelGltf.BufferViews[jointsAcc.BufferView ?? 0];
        var weightsView = loader.modelGltf.BufferViews[weightsAcc.BufferView ?? 0];

        var jointsBuff = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, jointsView.Buffer, loader.GetFilePath());
        var weightsBuff = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, weightsView.Buffer, loader.GetFilePath());

        int jointComponentSize;
        switch (jointsAcc.ComponentType)
        {
            case Accessor.ComponentTypeEnum.UNSIGNED_BYTE:
                jointComponentSize = 1;
                break;
            case Accessor.ComponentTypeEnum.UNSIGNED_SHORT:
                jointComponentSize = 2;
                break;
            default:
                throw new Exception("JOINTS_0 must be UNSIGNED_BYTE or UNSIGNED_SHORT");
        }

        // Without an explicit byteStride, joints are read as packed data: 4 bytes per vertex for
        // UNSIGNED_BYTE and 8 for UNSIGNED_SHORT.
        var jointStride = jointsView.ByteStride ?? (4 * jointComponentSize);

        // jointsNorm is set only for FLOAT weights and selects the raw float read below; integer
        // weights are scaled to 0..1 instead.
        var jointsNorm = false;
        int weightComponentSize;
        switch (weightsAcc.ComponentType)
        {
            case Accessor.ComponentTypeEnum.FLOAT:
                jointsNorm = true;
                weightComponentSize = 4;
                break;
            case Accessor.ComponentTypeEnum.UNSIGNED_BYTE:
                weightComponentSize = 1;
                break;
            case Accessor.ComponentTypeEnum.UNSIGNED_SHORT:
                weightComponentSize = 2;
                break;
            default:
                throw new Exception("WEIGHTS_0 must be FLOAT, UNSIGNED_BYTE (normalized), or UNSIGNED_SHORT (normalized)");
        }

        var weightStride = weightsView.ByteStride ?? (4 * weightComponentSize);

        // Each vertex reads four components at its stride, so the last vertex must end inside the
        // buffer. For example, 100 vertices of ushort joints at stride 8 need offset + 99*8 + 8
        // bytes.
        CheckRange(jointsBuff, jointsView.ByteOffset + jointsAcc.ByteOffset, count,
            jointStride, 4 * jointComponentSize, count, "JOINTS_0");
        CheckRange(weightsBuff, weightsView.ByteOffset + weightsAcc.ByteOffset, count,
            weightStride, 4 * weightComponentSize, count, "WEIGHTS_0");

        // Both buffers are pinned from element 0, which requires them to be non-empty; the view
        // and accessor offsets are then added to the pointers.
        fixed (byte* pJointsBase  = &jointsBuff[0])
        fixed (byte* pWeightsBase = &weightsBuff[0])
        {
            var pJointsData  = pJointsBase  + jointsView.ByteOffset  + jointsAcc.ByteOffset;
            var pWeightsData = pWeightsBase + weightsView.ByteOffset + weightsAcc.ByteOffset;

            for (var i = 0; i < count; i++)
            {
                var ji = pJointsData  + i * jointStride;
                var wi = pWeightsData + i * weightStride;

                uint j0, j1, j2, j3;
                if (jointsAcc.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_BYTE)
                {
                    j0 = ji[0];
                    j1 = ji[1];
                    j2 = ji[2];
                    j3 = ji[3];
                }
                else
                {
                    j0 = *(ushort*)(ji + 0);
                    j1 = *(ushort*)(ji + 2);
                    j2 = *(ushort*)(ji + 4);
                    j3 = *(ushort*)(ji + 6);
                }

                float w0, w1, w2, w3;
                if (jointsNorm)
                {
                    w0 = *(float*)(wi + 0);
                    w1 = *(float*)(wi + 4);
                    w2 = *(float*)(wi + 8);
                    w3 = *(float*)(wi + 12);
                }
                else if (weightsAcc.ComponentType == Accessor.ComponentTypeEnum.UNSIGNED_BYTE)
                {
                    // Normalized unsigned bytes map 0..255 onto 0..1, and the unsigned shorts
                    // below map 0..65535 the same way.
                    w0 = wi[0] / 255f;
                    w1 = wi[1] / 255f;
                    w2 = wi[2] / 255f;
                    w3 = wi[3] / 255f;
                }
                else
                {
                    w0 = *(ushort*)(wi + 0) / 65535f;
                    w1 = *(ushort*)(wi + 2) / 65535f;
                    w2 = *(ushort*)(wi + 4) / 65535f;
                    w3 = *(ushort*)(wi + 6) / 65535f;
                }

                // Example: byte weights 128 and 64 give about 0.502 and 0.251, which sum to 0.753
                // and rescale to about 0.667 and 0.333. All-zero weights stay zero instead of
                // being divided by zero.
                var sum = w0 + w1 + w2 + w3;
                if (sum > 0f)
                {
                    var inv = 1f / sum;
                    w0 *= inv; w1 *= inv; w2 *= inv; w3 *= inv;
                }

                // Joint values come from bytes or ushorts, so the cast to ushort keeps them
                // intact.
                md.jointIndicies[i] = new ushort4((ushort)j0, (ushort)j1, (ushort)j2, (ushort)j3);
                md.jointWeights[i]  = new float4(w0, w1, w2, w3);
            }
        }

        return md;
    }

    /// <summary>
    /// Throws when offset or count is negative, count exceeds capacity, stride is smaller than one
    /// element, or the last element would end past the buffer. For example, offset 100, count 10,
    /// stride 12 and element size 12 need at least 220 bytes; a zero count skips the end check.
    /// </summary>
    private static void CheckRange(byte[] buffer, long offset, long count, long stride, long elementSize, long capacity, string name)
    {
        if (offset < 0 || count < 0 || count > capacity || stride < elementSize ||
            (count > 0 && offset + (count - 1) * stride + elementSize > buffer.Length))
            throw new Exception($"{name} data exceeds its buffer");
    }

    /// <summary>
    /// Reverses the winding of a 32-bit index buffer in place by swapping the second and third
    /// index of each triangle. With 7 indices it swaps at positions 0 and 3 and leaves the seventh
    /// alone; callers pass a mapped pointer holding at least _indexCount indices.
    /// </summary>
    internal static unsafe void go(void* idxPtr, int _indexCount)
    {
        var idx = (uint*)idxPtr;
                    
        for (var i = 0; i + 2 < _indexCount; i += 3)
        {
            var v1 = idx[i + 1];
            idx[i + 1] = idx[i + 2];
            idx[i + 2] = v1;
        }
    }
}
