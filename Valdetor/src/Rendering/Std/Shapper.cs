/*
 * Keeps GPU-side data for the standard renderer in host-visible, coherent buffers bound through
 * descriptor sets that both types expose via IDscSet. LightSet holds a count-prefixed array of
 * lights plus one environment block. Lights stay densely packed: AddLight appends at the current
 * count, RemoveLight repacks the whole array, and Sync rewrites any light whose fUpdated stamp has
 * moved past the recorded one. MaterialSet holds a header plus a fixed array of material slots,
 * claimed first-free by BindMaterialAtNextSlot and released by FreeSlot, with optional per-slot
 * extension tables. AddExtTable writes into the descriptor set, so it only works after
 * InitDescriptorSet has run in the MaterialSet<T> constructor.
 */
using System.Runtime.CompilerServices;

namespace Valdetor.Rendering.Std
{
    /// <summary>
    /// Scene-wide light array and environment block, kept in host-visible GPU buffers.
    /// </summary>
    public class LightSet : IDscSet
    {
        public DescriptorPoolEx dscPool;
        public DescriptorSetLayoutEx dslLights;
        /// <summary>
        /// Layout is the active light count as an int at offset 0, then header padding up to
        /// bfrHeader, then nMaxLights LightData entries. Entries past the count hold
        /// LightData.Identity.
        /// </summary>
        public BufferView bfrLights;
        public VkDescriptorSet dsLights;
        /// <summary>
        /// Holds exactly one StdEnvironment, copied from Env by WriteEnv.
        /// </summary>
        public BufferView bfrEnv;

        /// <summary>
        /// Maps each light to its slot index and the fUpdated stamp last uploaded. After
        /// RewriteAllLights the indices run 0..Count-1 in the list's value order.
        /// </summary>
        public DictList<Light, LightInfo> lights;

        /// <summary>
        /// Fixed at construction; the light buffer has room for exactly this many entries, and
        /// AddLight refuses any beyond it.
        /// </summary>
        private readonly int nMaxLights;

        public DeviceEx Device => BVR.Device;

        Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx IDscSet.Dsl => dslLights;

        VkDescriptorSet IDscSet.Ds => dsLights;

        /// <summary>
        /// Builds and fills both buffers first, then creates the pool, layout and set, and finally
        /// points binding 0 at the light array and binding 1 at the environment block. Env is
        /// assigned first because WriteEnv uploads it during construction.
        /// </summary>
        public unsafe LightSet(string name, int nLights)
        {
            Env = StdEnvironment.Default;
            nMaxLights = nLights;
            lights = new(nLights);
            // With nLights = 8, for example, the size is bfrHeader plus 8 times the size of
            // LightData.
            bfrLights = Device.CreateBufferView(new()
            {
                Name = name + "_LightsBuffer",
                BufferSize = bfrHeader + nLights * ByteSize.Of<LightData>(),
                BufferUsage = VkBufferUsageFlags.StorageBuffer,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
                AllocRequiredProperties = VkMemoryPropertyFlags.Coherent | VkMemoryPropertyFlags.HostVisible,
            });

            using (var mapped = bfrLights.Map())
            {
                // A count of zero means shaders see no active lights until AddLight raises it.
                mapped.As<int>() = 0;
                var mapped_lights_head = mapped.Offset(bfrHeader);
                var mapped_lights_span = mapped_lights_head.AsSpan<LightData>();
                for (var i = 0; i < nLights; i++)
                {
                    // Every slot starts as Identity, so entries beyond the count never hold
                    // uninitialised memory.
                    mapped_lights_span[i] = LightData.Identity;
                }
            }

            bfrEnv = Device.CreateBufferView(new()
            {
                Name = name + "_EnvBuffer",
                BufferSize = ByteSize.Of<StdEnvironment>(),
                BufferUsage = VkBufferUsageFlags.UniformBuffer,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
                AllocRequiredProperties = VkMemoryPropertyFlags.Coherent | VkMemoryPropertyFlags.HostVisible,
            });
            WriteEnv();

            // One descriptor of each type, matching the storage binding and the uniform binding of
            // the layout below.
            Span<VkDescriptorPoolSize> poolSizes =
            [
                new(){ DescriptorCount = 1, Type = VkDescriptorType.StorageBuffer },
                new(){ DescriptorCount = 1, Type = VkDescriptorType.UniformBuffer },
            ];

            dscPool = Device.CreateDescriptorPool(new()
            {
                MaxSets = nLights,
                PoolSizes = poolSizes
            });

            Span<VkDescriptorSetLayoutBinding> lights_dsl_bindings =
            [
                new()
                {
                    Binding = 0,
                    DescriptorType = VkDescriptorType.StorageBuffer,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute | VkShaderStageFlags.Vertex,
                },
                new()
                {
                    Binding = 1,
                    DescriptorType = VkDescriptorType.UniformBuffer,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute | VkShaderStageFlags.Vertex,
                },
            ];

            dslLights = Device.CreateDescriptorSetLayout(new()
            {
                Bindings = lights_dsl_bindings
            });

            dsLights = Device.AllocateDescriptorSet(dscPool, dslLights);

            // The range spans the whole buffer, header included, so one binding gives shaders both
            // the count and the array.
            var dsb_lights = new VkDescriptorBufferInfo()
            {
                Buffer = bfrLights.VkBuffer,
                Range = bfrLights.BufferSize,
                Offset = ByteSize.Zero,
            };

            var dsb_env = new VkDescriptorBufferInfo()
            {
                Buffer = bfrEnv.VkBuffer,
                Range = bfrEnv.BufferSize,
                Offset = ByteSize.Zero,
            };

            Span<VkWriteDescriptorSet> writes =
            [
                new()
                {
                    DescriptorType = VkDescriptorType.StorageBuffer,
                    DstSet = dsLights,
                    DstBinding = 0,
                    DstArrayElement = 0,
                    DescriptorCount = 1,
                    BufferInfo = MemUtil.SPtr(dsb_lights),
                },
                new()
                {
                    DescriptorType = VkDescriptorType.UniformBuffer,
                    DstSet = dsLights,
                    DstBinding = 1,
                    DstArrayElement = 0,
                    DescriptorCount = 1,
                    BufferInfo = MemUtil.SPtr(dsb_env),
                }
            ];

            // Descriptors are written only here; both buffers live until Dispose, so these
            // bindings stay valid for the set's lifetime.
            Device.UpdateDescriptorSets(writes);
        }

        /// <summary>
        /// CPU copy of the environment; changes reach the GPU only when WriteEnv runs.
        /// </summary>
        public StdEnvironment Env;
        public void Build() { }
        public void Clear() { }
        public void Dispose()
        {
            // Buffers and the layout are released before the pool; the descriptor set is not freed
            // on its own.
            lights.Clear();
            bfrLights.Dispose();
            bfrEnv.Dispose();
            dslLights.Dispose();
            dscPool.Dispose();
        }
        public void Rebuild() { Clear(); Build(); }
        public void AddLight(Light light)
        {
            // The new light takes the next index after the current ones; this relies on
            // RewriteAllLights keeping indices dense from 0 after any removal. Adding past
            // nMaxLights throws, since the GPU buffer has no slot for it.
            var lightIndex = lights.Count;
            if (lightIndex >= nMaxLights)
                throw new InvalidOperationException("No available light slots in this LightSet.");
            // Stamp 0 makes Sync rewrite the light once more if its own fUpdated is above 0.
            var lgtInfo = new LightInfo() { fUpdated = 0, lgtIndex = lightIndex };
            lights.Add(light, lgtInfo);

            // Update lightNum then write new light at index
            using var mapped = bfrLights.Map();
            // The count and the new entry are written through the same mapping, so the new slot is
            // already filled once the count covers it.
            mapped.As<int>() = lights.Count;
            WriteLight(light, mapped);
        }
        public void UpdateLight(Light light)
        {
            // Null lights and lights not in this set are ignored without error.
            if (light == null || !lights.ContainsKey(light)) return;

            using (var mapped = bfrLights.Map())
            {
                WriteLight(light, mapped);
            }
            // Recording the light's stamp after the upload makes Sync skip it until fUpdated
            // increases again.
            var info = lights[light];
            info.fUpdated = light.fUpdated;
            lights.Set(light, info, false);
        }
        public void RemoveLight(Light light, bool rewriteBuffer = true)
        {
            if (light == null || !lights.ContainsKey(light)) return;

            // With rewriteBuffer false, the GPU count and entries stay as they were, and the
            // remaining lights keep their old indices.
            lights.Remove(light);
            if (rewriteBuffer)
            {
                RewriteAllLights();
            }
        }
        void WriteLight(Light light, MappedMemory bfrLightsMapped)
        {
            var index = lights[light].lgtIndex;
            // Index 3, for example, lands at bfrHeader plus 3 times the size of LightData.
            var mp = bfrLightsMapped.Offset(bfrHeader + ByteSize.Of<LightData>(index));
            mp.As<LightData>() = light.pars;
        }
        void RewriteAllLights()
        {
            using var mapped = bfrLights.Map();

            // The count is set first, then every remaining light is moved to position i in list
            // order and its recorded index and stamp are refreshed.
            mapped.As<int>() = lights.Count;
            var i = 0;
            for (; i < lights.Values.Count; i++)
            {
                LightInfo info = lights.Values[i];
                Light light = lights.Keys[i];
                var mp = mapped.Offset(bfrHeader + ByteSize.Of<LightData>(i));
                mp.As<LightData>() = light.pars;
                info.fUpdated = light.fUpdated;
                info.lgtIndex = i;
                lights.Set(light, info, false);
            }
            // Slots from the new count up to nMaxLights are reset to Identity, so a removed
            // light's old entry does not stay in the buffer.
            for (; i < nMaxLights; i++)
            {
                var mp = mapped.Offset(bfrHeader + ByteSize.Of<LightData>(i));
                mp.As<LightData>() = LightData.Identity;
            }
        }

        public void WriteEnv()
        {
            using var mapped = bfrEnv.Map();
            // Copies the whole struct, so every field of Env, padding included, is uploaded
            // together.
            mapped.As<StdEnvironment>() = Env;
        }

        public void DrawImGUI()
        {
            // Taking Env by ref lets the widgets edit the field in place instead of a copy.
            ref var e = ref Env;
            var changed = false;

            // The colour picker edits only RGB; W holds the ambient intensity and is edited by its
            // own slider below.
            var ambCol = e.ambientColor.XYZ;
            if (ImGui.ColorEdit3("Ambient tint"u8, ref ambCol))
            {
                // Rebuilds the vector so the edited RGB is combined with the current intensity in
                // W.
                e.ambientColor = new float4(ambCol, e.ambientColor.W);
                changed = true;
            }
            changed |= ImGui.DragFloat("Ambient intensity"u8, ref e.ambientColor.W, 0.001f, 0f, 1f);
            changed |= ImGui.DragFloat("Dielectric F0"u8, ref e.f0Dielectric, 0.001f, 0f, 1f);
            changed |= ImGui.DragFloat("Roughness scale"u8, ref e.roughnessScale, 0.01f, 0.1f, 4f);
            changed |= ImGui.SliderFloat("Sun shadow strength"u8, ref e.sunShadowStrength, 0f, 1f);
            changed |= ImGui.SliderFloat("Cloud shadow strength"u8, ref e.cloudShadowStrength, 0f, 1f);
            changed |= ImGui.DragFloat("Rim amount"u8, ref e.rimAmount, 0.01f, 0f, 2f);
            changed |= ImGui.DragFloat("Rim falloff"u8, ref e.rimFalloff, 0.05f, 0.1f, 16f);

            if (ImGui.Button("Reset"u8))
            {
                e = StdEnvironment.Default;
                changed = true;
            }

            // Uploads at most once per call, and only when some widget or Reset changed a value.
            if (changed) WriteEnv();
        }

        public void Sync()
        {
            foreach (var (light, info) in lights)
            {
                // Disabled lights are skipped, so their GPU entries keep the last uploaded values.
                if (!light.enable) continue;
                if (light.fUpdated <= info.fUpdated) continue;
                UpdateLight(light);
            }
        }

        /// <summary>
        /// Header of four ints before the first element; LightSet writes only the first one.
        /// </summary>
        private static readonly ByteSize bfrHeader = ByteSize.Of<int>(4);

        /// <summary>
        /// Size works out to 16 for the float4 plus 7 floats (28) plus _pad1 (4), 48 bytes in all,
        /// a whole number of 16-byte rows. Field order is the byte order copied into the uniform
        /// buffer.
        /// </summary>
        public struct StdEnvironment
        {
            public float4 ambientColor;
            public float roughnessScale;
            public float f0Dielectric;
            public float sunShadowStrength;
            public float cloudShadowStrength;
            public float rimAmount;
            public float rimFalloff;
            public float cloudShadowSunFade;
            private float _pad1;

            /// <summary>
            /// Used both at construction and by the Reset button.
            /// </summary>
            public static StdEnvironment Default => new()
            {
                ambientColor = (float4)new Colorflow.Color(2358836998u),
                roughnessScale = 1.5f,
                f0Dielectric = 0.04f,
                sunShadowStrength = 0.75f,
                cloudShadowStrength = 1f,
                rimAmount = 0.06f,
                rimFalloff = 2f,
                cloudShadowSunFade = 1f,
            };
        }

        /// <summary>
        /// Per-light bookkeeping kept on the CPU only; none of it is uploaded.
        /// </summary>
        public struct LightInfo
        {
            public ulong fUpdated;
            public int lgtIndex;
        }
    }


    /// <summary>
    /// A shared material buffer bound at binding 0, with up to <see cref="MaxExtTables"/> extension tables
    /// at the following bindings, visible to vertex, fragment and compute shaders.
    /// </summary>
    public abstract class MaterialSet : IDisposable, IDscSet
    {
        public DescriptorPoolEx dscPool;
        public DescriptorSetLayoutEx dsl;
        /// <summary>
        /// Material buffer bound at binding 0, made by the MaterialSet&lt;T&gt; constructor before
        /// InitDescriptorSet runs.
        /// </summary>
        public BufferView bfrEx;
        public VkDescriptorSet dscset;

        /// <summary>
        /// Maximum extension tables attached to one material set; bindings 1..<see cref="MaxExtTables"/>.
        /// </summary>
        public const int MaxExtTables = 64;

        /// <summary>MaxExtTables, or fewer where the device takes fewer storage buffers per stage.</summary>
        public static int ExtTableLimit => BVR.Renderer.FitDescriptorCount(VkDescriptorType.StorageBuffer, MaxExtTables);

        protected string name;
        protected int capacity;
        /// <summary>
        /// True marks a slot as occupied: WriteMaterial sets it, FreeSlot clears it, and
        /// BindMaterialAtNextSlot claims the first false entry.
        /// </summary>
        protected bool[] slotsAvailability;
        // Owner key per material slot (0 = untagged).
        protected uint[] slotRendererKey;

        // Extension tables; table t binds at binding 1+t. Unused slots stay null / default.
        private readonly BufferView[] bfrExts = new BufferView[MaxExtTables];
        /// <summary>
        /// Each added table stays mapped from AddExtTable until Dispose, so block writes need no
        /// map or unmap calls.
        /// </summary>
        private readonly MappedMemory[] extMaps = new MappedMemory[MaxExtTables];
        private readonly StdExtBlockLayout[] extTableLayout = new StdExtBlockLayout[MaxExtTables];

        protected MaterialSet() { }

        /// <summary>Number of extension tables attached so far.</summary>
        public int ExtTableCount { get; private set; }

        /// <summary>The descriptor binding of extension table <paramref name="table"/>.</summary>
        public static int ExtTableBinding(int table) { return 1 + table; }

        /// <summary>
        /// Appends an extension table: a host-visible SSBO with one block per material slot.
        /// Returns the table index; the block binding is <see cref="ExtTableBinding"/>.
        /// </summary>
        public int AddExtTable(StdExtBlockLayout layout)
        {
            // The limit is ExtTableLimit, which can be lower than MaxExtTables on devices that
            // allow fewer storage buffers per stage.
            if (ExtTableCount >= ExtTableLimit)
                throw new InvalidOperationException($"MaterialSet '{name}': all {ExtTableLimit} extension tables are in use (MaterialSet.MaxExtTables).");
            if (layout.Stride <= 0) throw new ArgumentException("extension blocks need a positive stride.", nameof(layout));

            int t = ExtTableCount;
            // No header in extension tables; with capacity 256 and stride 32, for example, the
            // buffer is 8192 bytes.
            int contentBytes = capacity * layout.Stride;
            bfrExts[t] = Device.CreateBufferView(new BufferEx.CreateInfo
            {
                Name = $"{name}_MaterialExt{t}",
                BufferSize = ByteSize.Of(contentBytes),
                BufferUsage = VkBufferUsageFlags.StorageBuffer,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
                AllocRequiredProperties = VkMemoryPropertyFlags.Coherent | VkMemoryPropertyFlags.HostVisible,
            });
            extMaps[t] = bfrExts[t].Map();
            extMaps[t].AsSpan<byte>().Clear(); // zeroed blocks
            extTableLayout[t] = layout;
            // Bindings 1 and up were created with the renderer's update-after-bind and
            // partially-bound flag sets, and only the binding of this table is written here.
            WriteBufferBinding(ExtTableBinding(t), bfrExts[t]);
            // The count rises only after creation, mapping and binding succeed, so a throw above
            // leaves it unchanged.
            ExtTableCount = t + 1;
            return t;
        }

        /// <summary>
        /// The block of extension table <paramref name="table"/> for material <paramref name="matIndex"/>.
        /// </summary>
        public StdExtBlock MaterialExt(int table, int matIndex)
        {
            CheckTable(table);
            // The returned block wraps a span over the persistent mapping, so writes through it
            // reach the buffer directly.
            return new StdExtBlock(extTableLayout[table], StdExtBlockSpan(table, matIndex));
        }

        /// <summary>The renderer key recorded for a material slot (0 = untagged).</summary>
        public uint RendererKeyOf(int matIndex) { return slotRendererKey[matIndex]; }

        /// <summary>
        /// Writes a block into extension table <paramref name="table"/>'s SSBO.
        /// <paramref name="block"/> must be exactly the table's stride.
        /// </summary>
        public void WriteExtBlock(int table, int matIndex, ReadOnlySpan<byte> block)
        {
            CheckTable(table);
            int stride = extTableLayout[table].Stride;
            // Blocks must match the stride exactly; shorter or longer input throws instead of
            // being padded or cut.
            if (block.Length != stride)
                throw new ArgumentException($"MaterialSet '{name}': extension table {table} blocks are {stride} B, got {block.Length} B.");
            block.CopyTo(StdExtBlockSpan(table, matIndex));
        }

        void CheckTable(int table)
        {
            // The unsigned cast makes a negative table huge, so one comparison rejects both
            // negatives and indices at or above the count.
            if ((uint)table >= (uint)ExtTableCount)
                throw new ArgumentOutOfRangeException(nameof(table), $"MaterialSet '{name}' has {ExtTableCount} extension tables.");
        }

        /// <summary>A block's exact-size region inside table <paramref name="table"/>'s mapped SSBO.</summary>
        Span<byte> StdExtBlockSpan(int table, int matIndex)
        {
            int stride = extTableLayout[table].Stride;
            // Material 5 with stride 32, for example, gives bytes 160 to 191 of the table.
            return extMaps[table].Offset(ByteSize.Of(matIndex * stride)).AsSpan<byte>()[..stride];
        }

        public DeviceEx Device => BVR.Device;

        protected unsafe void InitDescriptorSet()
        {
            // One set with one storage descriptor for the material buffer plus one for each
            // possible extension table.
            dscPool = Device.CreateDescriptorPool(new()
            {
                MaxSets = 1,
                PoolSizes = [new VkDescriptorPoolSize() { DescriptorCount = 1 + ExtTableLimit, Type = VkDescriptorType.StorageBuffer }],
                Flags = BVR.Renderer.UpdateAfterBindPoolFlags,
            });

            // Binding 0: material buffer. Bindings 1..64: extension tables, allocated on demand.
            int bindingCount = 1 + ExtTableLimit;
            // With a limit of 64 there are 65 bindings: 0 for materials and 1 to 64 for tables.
            var bindings = new VkDescriptorSetLayoutBinding[bindingCount];
            var bindingFlags = new VkDescriptorBindingFlags[bindingCount];

            for (int i = 0; i < bindingCount; i++)
            {
                bindings[i] = new VkDescriptorSetLayoutBinding
                {
                    Binding = i,
                    DescriptorType = VkDescriptorType.StorageBuffer,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute | VkShaderStageFlags.Vertex,
                };
                // Binding 0 gets no extra flags; it is written once, right after allocation,
                // before the set can be used.
                if (i > 0)
                    bindingFlags[i] = BVR.Renderer.UpdateAfterBindBindingFlags | BVR.Renderer.PartiallyBoundBindingFlags;
            }

            // Pinning keeps the flags array fixed while its pointer is read; bindingFlagsInfo is a
            // stack local chained into the layout's create info through Next.
            fixed (VkDescriptorBindingFlags* pFlags = bindingFlags)
            {
                var bindingFlagsInfo = new VkDescriptorSetLayoutBindingFlagsCreateInfo
                {
                    BindingFlags = pFlags,
                    BindingCount = bindingCount,
                };

                dsl = Device.CreateDescriptorSetLayout(new()
                {
                    Bindings = bindings,
                    Flags = BVR.Renderer.UpdateAfterBindLayoutFlags,
                    Next = &bindingFlagsInfo
                });
            }

            dscset = Device.AllocateDescriptorSet(dscPool, dsl);
            // Requires bfrEx to exist already, which the MaterialSet<T> constructor guarantees by
            // creating it first.
            WriteBufferBinding(0, bfrEx);
        }

        /// <summary>
        /// Binds the whole buffer from offset 0 at one storage-buffer binding of dscset.
        /// </summary>
        private unsafe void WriteBufferBinding(int binding, BufferView bfr)
        {
            var dsb = new VkDescriptorBufferInfo()
            {
                Buffer = bfr.VkBuffer,
                Range = bfr.BufferSize,
                Offset = ByteSize.Zero,
            };

            var write = new VkWriteDescriptorSet()
            {
                DescriptorType = VkDescriptorType.StorageBuffer,
                DstSet = dscset,
                DstBinding = binding,
                DstArrayElement = 0,
                DescriptorCount = 1,
                BufferInfo = &dsb,
            };

            Device.UpdateDescriptorSets(new(in write));
        }

        public void FreeSlot(int slotHandle)
        {
            // Only the occupied mark is cleared; the slot's material data and renderer key stay
            // until the slot is claimed and rewritten.
            slotsAvailability[slotHandle] = false;
        }

        public void Dispose()
        {
            bfrEx.Dispose();
            for (int t = 0; t < ExtTableCount; t++)
            {
                // Each table's mapping is released before its buffer; only tables that were
                // actually added are touched.
                extMaps[t].Dispose();
                bfrExts[t].Dispose();
            }
            dsl.Dispose();
            dscPool.Dispose();
        }

        static protected readonly ByteSize bfrHeader = ByteSize.Of<int>(4);

        Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx IDscSet.Dsl => dsl;

        VkDescriptorSet IDscSet.Ds => dscset;
    }

    /// <inheritdoc cref="MaterialSet"/>
    /// <typeparam name="T">The material payload type. Must be blittable.</typeparam>
    public class MaterialSet<T> : MaterialSet where T : unmanaged, IMaterial<T>
    {
        /// <summary>
        /// capacity slots after the 16-byte header, all free and holding T.Identity, so shaders
        /// reading an unbound slot see a neutral material.
        /// </summary>
        public MaterialSet(string name, int capacity)
        {
            // Fields are set before any buffer work because AddExtTable and the error messages
            // read name and capacity.
            this.name = name;
            this.capacity = capacity;
            slotsAvailability = new bool[capacity];
            slotRendererKey = new uint[capacity];
            bfrEx = Device.CreateBufferView(new()
            {
                Name = name + "_MaterialsBuffer",
                BufferSize = bfrHeader + capacity * ByteSize.Of<T>(),
                BufferUsage = VkBufferUsageFlags.StorageBuffer,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
                AllocRequiredProperties = VkMemoryPropertyFlags.Coherent | VkMemoryPropertyFlags.HostVisible,
            });

            using (var mapped = bfrEx.Map())
            {
                // Unlike LightSet, this header stores the capacity rather than a count of used
                // slots.
                mapped.As<int>() = capacity;
                var materials = mapped.Offset(bfrHeader).AsSpan<T>();
                for (var i = 0; i < capacity; i++)
                    materials[i] = T.Identity;
            }

            InitDescriptorSet();
        }

        /// <summary>
        /// Writes a material.
        /// </summary>
        /// <param name="index">The slot index of the material in the buffer.</param>
        /// <param name="mat">The material that will be written.</param>
        public void WriteMaterial(int index, T mat)
        {
            // Marks the slot occupied whether or not it was free, so writing to a claimed index
            // overwrites it in place.
            slotsAvailability[index] = true;
            using var mapped = bfrEx.Map();
            // Slot 2, for example, starts at bfrHeader plus 2 times the size of T.
            mapped.Offset(bfrHeader + ByteSize.Of<T>(index)).As<T>() = mat;
        }
        public int BindMaterialAtNextSlot(T mat, uint rendererKey = 0)
        {
            // Locking on the availability array makes concurrent claims pick distinct slots; the
            // scan is first-fit from 0 and throws once every slot is occupied.
            lock (slotsAvailability)
            {
                for (var i = 0; i < slotsAvailability.Length; i++)
                {
                    if (!slotsAvailability[i])
                    {
                        WriteMaterial(i, mat);
                        slotRendererKey[i] = rendererKey;
                        return i;
                    }
                }
                throw new InvalidOperationException("No available material slots in this MaterialSet.");
            }
        }
    }
}
