/*
 * Keeps the per-instance records of skinned meshes in a persistently mapped GPU buffer and the
 * bone matrices of their animation controllers in an armature set. Instances are keyed by their
 * Transform and stored densely, so an instance's position in the dictionary list equals its slot
 * in the buffer. Adds append; removes move the last entry into the hole and repair parent indices.
 * Init must run before anything else: it creates the buffers, registers the empty model, and
 * places a placeholder instance in slot 0, which parent index 0 points at. WriteArmatures lays out
 * armature offsets, and the parallel pair then computes and copies matrices for a rotating subset
 * of controllers at those offsets.
 */
using Ellatix.Collections;
using Ellatix.Dev.Resources;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using System.Collections.Generic;
using System.Numerics;
using System.Threading.Tasks;
using CommunityToolkit.HighPerformance;
using RenderdocSharp;

namespace Valdetor.Rendering.Std
{
    public class SkinnedMeshInstancesStorage
    {
        private DeviceEx Device => BVR.Device;

        //..............................................................SSBO.Instances
        //
        static readonly SkinnedModel? EmptyMesh = new("skinnedModel-emptyModel");

        /// <summary>
        /// Maximum bone matrices reserved per instance. Init sizes the armature set to boneCapacity
        /// * instanceCapacity; for example, 64 bones and 256 instances give 16384 matrices.
        /// </summary>
        readonly int boneCapacity;
        readonly int instanceCapacity;

        /// <summary>
        /// Receives the bone matrices written by WriteArmatures and WriteArmaturesParallel, and is
        /// null until Init runs.
        /// </summary>
        public ArmatureSet stdArmatures;

        public SkinnedMeshStorage MeshStorage => meshStorage;
        readonly string name;
        protected SkinnedMeshStorage meshStorage;
        public int InstanceCapacity => instanceCapacity;

        /// <summary>
        /// Host-visible, host-coherent memory is required, so writes through the mapping reach the
        /// device without explicit flushes; device-local memory is only preferred.
        /// </summary>
        public BufferView bfrInstances;
        /// <summary>
        /// Mapped once in Init and kept mapped until Dispose; every WriteInstance call stores
        /// through it.
        /// </summary>
        public MappedMemory bfrInstancesMap;

        /// <summary>
        /// Both counts read 0 until Init has finished. After Init, the instance count includes the
        /// placeholder in slot 0.
        /// </summary>
        public int InstanceCount => initilized ? instances.Count : 0;
        public int AnimControllerCount => initilized ? pAnimControllers.Count : 0;

        /// <summary>
        /// Only instances whose model has an armature get an entry here, keyed by the same
        /// Transform as in instances. The order of this list decides the armature layout in
        /// WriteArmatures.
        /// </summary>
        private DictList<Transform, AnimationController> pAnimControllers = new();
        /// <summary>
        /// Position in this list equals instanceIdx and the record's slot in bfrInstances;
        /// RemoveInstance and RebuildInstanceBuffer keep that true.
        /// </summary>
        public DictList<Transform, SkinnedMeshRenderer.InstanceInfo> instances = new();

        /// <summary>
        /// Set only at the end of Init, after the placeholder is added, so the count and descriptor
        /// properties stay empty while Init runs.
        /// </summary>
        bool initilized = false;
        public DescriptorSetLayoutEx? dslArmatures => initilized ? stdArmatures.dslArmatures : null;
        public VkDescriptorSet dsArmatures => initilized ? stdArmatures.dsArmatures : default;

        public SkinnedMeshInstancesStorage(string _name, SkinnedMeshStorage _smStorage, int _boneCapacity, int _instanceCapacity)
        {
            name = _name;
            meshStorage = _smStorage;
            boneCapacity = _boneCapacity;
            instanceCapacity = _instanceCapacity;
        }

        public SkinnedMeshInstancesStorage Init()
        {
            stdArmatures = new(name + "-Armatures", boneCapacity * instanceCapacity);

            bfrInstances = Device.CreateBufferView(new()
            {
                Name = "skinnedMesh-instances",
                BufferSize = ByteSize.Of<SkinnedMeshRenderer.InstanceData>() * instanceCapacity,
                BufferUsage = VkBufferUsageFlags.STORAGE_BUFFER | VkBufferUsageFlags.VERTEX_BUFFER,
                AllocRequiredProperties = VkMemoryPropertyFlags.HOST_VISIBLE | VkMemoryPropertyFlags.HOST_COHERENT,
                AllocPreferredProperties = VkMemoryPropertyFlags.DEVICE_LOCAL,
            }).DebugKnownAs("skinnedMesh-instancesSSBO");
            bfrInstancesMap = bfrInstances.Map();

            // The empty model is registered with a default info, so its modelidx is 0 and its
            // ranges are zero. AddInstance looks models up here and needs this entry for null
            // models.
            meshStorage.models.Add(EmptyMesh, new());
            
            // Clears slot 0 of the mesh-info buffer so model index 0 describes no vertices or
            // indices.
            using (var memMeshInfo = meshStorage.bfrMeshInfos.Map())
                memMeshInfo.As<SkinnedMeshStorage.SkinnedModelData>() = new();

            // Placeholder in slot 0 with identity transform, empty model, flags 1 and material 0.
            // Parent index 0 refers to it, and RemoveInstance and RebuildInstanceBuffer leave slot
            // 0 untouched and rebind orphaned children to 0.
            AddInstance(Transform.Identity, null, null, 1, 0);

            initilized = true;
            return this;
        }

        //..................................................................ARMATURES

        public void WriteArmatures()
        {
            // Running matrix offset: controllers are packed back to back in list order, each
            // starting at the value WriteArmature returned for the previous one.
            int iMat = 0;
            for(int i=0; i < pAnimControllers.Count; i++)
            {
                var (trf, anim) = pAnimControllers.At(i);

                // A controller whose transform has no instance is skipped and gets no matrix
                // range.
                if (!instances.TryGetValue(trf, out var inst))
                    continue;

                // The instance stores its range start so its bones can be found, and is written to
                // both the dictionary and the GPU buffer before its matrices are copied.
                inst.instanceData.armatureOffset = iMat;
                instances.Set(trf, inst, addIfMissing: false);

                WriteInstance(inst);

                iMat = stdArmatures.WriteArmature(iMat, anim.GetCachedSkinningMatrices());
            }
            
        }

        /// <summary>
        /// Advanced only by WriteArmaturesParallel, so a ComputePosesParallel call made before it
        /// uses the same phase and updates the controllers that call will copy.
        /// </summary>
        int _armatureFrame = 0;

        public void ComputePosesParallel(int n = 1)
        {
            // Only every n-th controller is processed, starting at phase. With n=3, 7 controllers
            // and frame 4: phase is 1 and stop is 3, so i=0,1,2 map to 1, 4 and 7; 7 is dropped,
            // leaving controllers 1 and 4. n must be at least 1, since it is a divisor.
            int phase = _armatureFrame % n;
            int count = pAnimControllers.Count;
            // The +1 covers the remainder when count is not a multiple of n; indices past the end
            // are rejected inside the loop.
            int stop = count / n + 1;
            Parallel.For(0, stop, i =>
            {
                i = i * n + phase;
                if (i >= count)
                    return;

                var (trf, anim) = pAnimControllers.At(i);
                // Each worker updates a different controller's cached matrices, which the write
                // pass later reads.
                anim.UpdateSkinningMatrices();
            });
        }
        public void WriteArmaturesParallel(int n = 1)
        {
            //write multiple armatures at once, using interleaving and copying in parallel
            int phase = _armatureFrame++ % n;
            int count = pAnimControllers.Count;
            int stop = count / n + 1;
            Parallel.For(0, stop, i =>
            {
                i = i * n + phase;
                if (i >= count)
                    return;

                var (trf, anim) = pAnimControllers.At(i);
                
                if (!instances.TryGetValue(trf, out var inst))
                    return;

                // Offsets come from the last WriteArmatures call. This pass copies matrices only
                // and leaves instance records unchanged, so it relies on that layout still being
                // current.
                int iMat = inst.instanceData.armatureOffset;

                stdArmatures.WriteArmature(iMat, anim.GetCachedSkinningMatrices());
            });
        }

        //..................................................................INSTANCES
        //

        public void AddInstance(
            Transform instanceTrf, SkinnedModel? skinnedModel,
            AnimationController? animController,
            uint instFlags, int matIdx)
        {
            // A null model falls back to the shared empty model that Init registered.
            if (skinnedModel == null)
                skinnedModel = EmptyMesh;

            // The model must already be registered in the mesh storage; its modelidx becomes the
            // instance's mesh index.
            var modelInfo = meshStorage.models[skinnedModel];
            // Checked before anything is added, so a full storage throws without adding a
            // controller or instance.
            if (instances.Count >= instanceCapacity)
                throw new InvalidOperationException($"instance capacity of {instanceCapacity} reached");

            //instance must be in the list before the first Write is called
            if (skinnedModel.armature != null)
                pAnimControllers.Add(instanceTrf, animController);

            // New instances take the next dense slot. For example, with the placeholder and two
            // others present, the new one gets index 3.
            int iinst = instances.Count;
            // The model and local-to-world slots both start from the same packed matrix, as in
            // UpdateInstanceTransform.
            var packedTrf = StdPackedTransform.Pack(instanceTrf.l2w);
            // armatureOffset stays 0 until WriteArmatures assigns the instance a range.
            SkinnedMeshRenderer.InstanceInfo iInstance = new()
            {
                instanceIdx = iinst,
                instanceData = new()
                {
                    flags = instFlags,
                    armatureOffset = 0,
                    matidx = matIdx,
                    meshidx = modelInfo.modelidx,
                    basecolor = new float4(1, 1, 1, 1),
                    mdlData = packedTrf,
                    l2wMdlData = packedTrf,
                },
                fUpdated = 0
            };

            instances.Add(instanceTrf, iInstance);

            WriteInstance(iInstance);
        }
        /// <summary>
        /// Swap-removes an instance: the last record moves into the freed slot, parent indices are
        /// repaired, the old last slot is zeroed and the last list entry is dropped. For example,
        /// with slots 0 to 4, removing 2 moves 4 into slot 2; children of 2 get parent 0, children
        /// of 4 get parent 2, and slot 4 is cleared. Unknown transforms return with no change.
        /// </summary>
        public void RemoveInstance(Transform instanceTrf, bool fastReverse = false)
        {
            if (!instances.TryGetValue(instanceTrf, out var iInstance))
                return;

            int removeIdx = iInstance.instanceIdx;
            int lastIdx = instances.Count - 1;

            SkinnedMeshRenderer.InstanceInfo lastInstance;
            SkinnedMeshRenderer.InstanceInfo replacerInstance;

            // When the removed instance is already last, nothing moves and only the clearing and
            // dropping below apply.
            if (removeIdx < lastIdx) //not the last instance
            {
                //swap the dict lists during removal --- this also patches the .At() arrays
                instances.SwapAt(removeIdx, lastIdx);
                //fix the removed instance's cache idx, replacing it with the LAST instance
                lastInstance = instances.Values[removeIdx];
                // The moved record must carry its new index before WriteInstance, which places it
                // by instanceIdx.
                lastInstance.instanceIdx = removeIdx;
                replacerInstance = lastInstance;
                instances.SetAt(removeIdx, replacerInstance);

                WriteInstance(replacerInstance);
            }

            //fix the parent bindings for the removed and the moved instance
            int parentIdx;
            int newParentIdx;
            SkinnedMeshRenderer.InstanceInfo rebound;
            SkinnedMeshRenderer.InstanceData data;
            SkinnedMeshRenderer.InstanceInfo current;
            SkinnedMeshRenderer.InstanceInfo patched;
            // Slot 0 is skipped, and the loop stops before lastIdx, which after the swap holds the
            // removed entry. When removeIdx equals lastIdx the first test wins, so children of the
            // removed instance still go to 0.
            for (int i = 1; i < lastIdx; ++i)
            {
                current = instances.Values[i];
                parentIdx = current.instanceData.parentidx;
                newParentIdx = parentIdx == removeIdx ?
                    0 :
                    parentIdx == lastIdx ?
                        removeIdx : -1;

                // -1 marks records whose parent is unaffected; only changed records are stored and
                // rewritten.
                if (newParentIdx >= 0)
                {
                    patched = current;
                    data = current.instanceData;
                    data.parentidx = newParentIdx;
                    patched.instanceData = data;
                    rebound = patched;
                    instances.SetAt(i, rebound);
                    WriteInstance(rebound);
                }
            }

            //now, we can overwrite the last element, thus removing the bound instance
            patched = iInstance;
            patched.instanceIdx = lastIdx;
            SkinnedMeshRenderer.InstanceInfo removed = patched;
            data = default;
            WriteInstance(removed, data);

            // After the swap the removed entry sits at lastIdx, so dropping the last entry removes
            // it.
            instances.RemoveAt(lastIdx);

            pAnimControllers.Remove(instanceTrf);
        }
        /// <summary>
        /// Compacts the list after records were marked with instanceIdx -1. It drops them, maps
        /// each survivor's old index to its new position, then rewrites instanceIdx, remapped
        /// parent indices and the GPU record of every survivor after slot 0.
        /// </summary>
        public void RebuildInstanceBuffer()
        {
            //all the values in the rebind map will be fixed, if they're out of bounds they'll go to 0(null)
            int[] rebindMap = new int[instances.Count];
            // Walking backwards keeps the positions of entries not yet visited stable while
            // entries are removed.
            for (int i = instances.Values.Count - 1; i >= 0; i--)
            {
                var inst = instances.Values[i];
                if (inst.instanceIdx == -1)
                {
                    rebindMap[i] = 0;

                    //remove by hand
                    var trf = instances.Keys[i];
                    instances.RemoveAt(i);
                    pAnimControllers.Remove(trf);
                }
            }

            //fix the indexes to all map to the correct bufer positions
            Parallel.For(0, instances.Values.Count, i =>
            {
                var inst = instances.Values[i];
                // Records the new position under the old index; for example, if the entry at 2 was
                // dropped, the one with old index 3 now maps to 2.
                rebindMap[inst.instanceIdx] = i;
            });

            //rewrite the data
            Parallel.For(1, instances.Values.Count, i =>
            {
                var inst = instances.Values[i];
                var iparent = inst.instanceData.parentidx;
                // Parent 0 and indices outside the old range are left as they are. Cells of
                // dropped indices hold 0, so children of dropped parents end up pointing at slot
                // 0.
                if (iparent > 0 && iparent < rebindMap.Length)
                {
                    var data = inst.instanceData;
                    data.parentidx = rebindMap[iparent];
                    inst.instanceData = data;
                }
                inst.instanceIdx = i;

                //replace the instance data.
                instances.Set(instances.Keys[i], inst, addIfMissing: false);
                // Written at the new index, which equals i after the update above.
                bfrInstancesMap.Offset(ByteSize.Of<SkinnedMeshRenderer.InstanceData>(inst.instanceIdx)).As<SkinnedMeshRenderer.InstanceData>() = inst.instanceData;
            });
        }

        void WriteInstance(SkinnedMeshRenderer.InstanceInfo iInfo) => WriteInstance(iInfo, iInfo.instanceData);

        void WriteInstance(SkinnedMeshRenderer.InstanceInfo iInfo, SkinnedMeshRenderer.InstanceData data)
        {
            // Records marked -1 are pending removal and have no slot to write.
            if (iInfo.instanceIdx == -1)
                return;

            // The byte offset is instanceIdx whole InstanceData records from the start of the
            // mapped buffer.
            bfrInstancesMap.Offset(ByteSize.Of<SkinnedMeshRenderer.InstanceData>(iInfo.instanceIdx)).As<SkinnedMeshRenderer.InstanceData>() = data;
        }

        //..................................................................INST API
        //
        //these are super unsafe!
        //if you need to ensure something happens, you need to call the write function

        /// <summary>
        /// .zw in the GBId must contain the selectable gbuffer id!
        /// </summary>
        public void SetSelectableGBId(
            Transform elementHdl,
            float4 gbid)
        {
            // Like the other setters, this updates a local copy of the record, stores it back and
            // writes the GPU slot, so the dictionary and the buffer hold the same data.
            var iInstance = instances[elementHdl];
            var data = iInstance.instanceData;
            data.gbid = gbid;
            iInstance.instanceData = data;

            instances.Set(elementHdl, iInstance, addIfMissing: false);
            WriteInstance(iInstance);
        }

        public bool SetFresnelHighlight(Transform instanceTrf, bool enabled)
        {
            if (!instances.TryGetValue(instanceTrf, out var iInstance))
                return false;

            var data = iInstance.instanceData;
            // Bit 4 (value 16) of the flags carries the highlight, and other bits are kept.
            // Returns false only for an unknown transform, and skips the write when the bit
            // already matches.
            const uint bit = 1u << 4;
            bool current = (data.flags & bit) != 0;
            if (current == enabled)
                return true;

            data.flags = enabled ? (data.flags | bit) : (data.flags & ~bit);
            iInstance.instanceData = data;

            instances.Set(instanceTrf, iInstance, addIfMissing: false);
            WriteInstance(iInstance);
            return true;
        }

        public bool SetInstanceBits(Transform instanceTrf, uint mask, uint bits)
        {
            if (!instances.TryGetValue(instanceTrf, out var iInstance))
                return false;

            var data = iInstance.instanceData;
            // Only bits inside mask change; for example, flags 0b0011, mask 0b0110 and bits 0b0100
            // give 0b0101.
            uint newFlags = (data.flags & ~mask) | (bits & mask);
            // Unchanged flags still return true, but nothing is written.
            if (newFlags == data.flags)
                return true;

            data.flags = newFlags;
            iInstance.instanceData = data;

            instances.Set(instanceTrf, iInstance, addIfMissing: false);
            WriteInstance(iInstance);
            return true;
        }

        public void UpdateInstanceTransform(Transform instanceTrf)
        {
            var iInstance = instances[instanceTrf];

            var data = iInstance.instanceData;
            // Repacks from the transform's current local-to-world matrix and copies its fUpdated,
            // so the record shows which transform update it reflects.
            var packedTrf = StdPackedTransform.Pack(instanceTrf.l2w);
            data.mdlData = packedTrf;
            data.l2wMdlData = packedTrf;
            iInstance.instanceData = data;
            iInstance.fUpdated = instanceTrf.fUpdated;

            instances.Set(instanceTrf, iInstance, addIfMissing: false);
            WriteInstance(iInstance);
        }
        public void Dispose()
        {
            // The mapping is released before the buffer it points into.
            bfrInstancesMap.Dispose();
            bfrInstances.Dispose();
        }
    }
}
