/*
 * Collects points and lines in per-frame, host-mapped vertex buffers and draws them through one of
 * four graphics pipelines built from GLSL embedded in the file. Each PushDrawCall stores a marker
 * with view-projection constants and the current element count of every buffer. Render adds a
 * closing marker and walks each pair of neighbouring markers. For each pair it pushes the earlier
 * marker's matrix and draws the elements written between the two markers. It then clears the
 * buffers, which moves each one to its next frame partition. The file also holds the plain Light
 * and LightData types.
 */
using System;
using System.Collections.Generic;
using Ellatix;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using CommunityToolkit.HighPerformance;

namespace Valdetor
{
    public partial class DrawRenderer : IDisposable
    {
        /// <summary>
        /// Capacities count elements per frame partition. The line buffer is given MAX_LINES * 2
        /// vertices because each Line is two LineVertex values, so 65536 lines need 131072
        /// vertices.
        /// </summary>
        private const int MAX_POINTS = 65536;
        private const int MAX_LINES = 65536;
        private const int MAX_QUADS = 8192;

        private readonly RenderContext _context;
        private readonly Shaders _shaders;
        /// <summary>
        /// Indexed by (int)Pipelines. The entries start as null handles, and BuildPipelines
        /// destroys any non-null entry before writing new ones.
        /// </summary>
        private VkPipeline[] _pipelines = new VkPipeline[(int)Pipelines.NumPipelines];
        private readonly VkPipelineLayout _pipelineLayout;
        /// <summary>
        /// One float4x4 for the vertex stage at offset zero, matching the single mat4 in each
        /// vertex shader's push_constant block.
        /// </summary>
        private VkPushConstantRange _pushConstantRange = new VkPushConstantRange
        {
            Offset = ByteSize.Zero,
            Size = ByteSize.Of<float4x4>(),
            StageFlags = VkShaderStageFlags.VertexBit
        };
        private readonly VertexInput _pointVertexInput;
        private readonly VertexInput _lineVertexInput;
        private readonly VertexInput _shapeVertexInput;
        private readonly MappedBufferEx<PointVertex> _points;
        private readonly MappedBufferEx<LineVertex> _lines;
        private readonly MappedBufferEx<ShapeInstance> _quads;
        /// <summary>
        /// Draw-call markers: each pair of neighbouring entries marks one batch of points, lines
        /// and quads.
        /// </summary>
        private List<DrawCallMetadata> _drawCalls = new List<DrawCallMetadata>(10);
        private readonly VkAllocator _allocator;

        public Instance Instance { get; }
        public PhysicalDevice PhysicalDevice { get; }
        public DeviceEx Device { get; }

        /// <summary>
        /// On the main window's context, at the main pass sample count.
        /// </summary>
        public DrawRenderer() : this(BVR.RenderContext, BVR.MainPassSampleCount, null)
        {
        }

        public DrawRenderer(RenderContext inContext, VkSampleCountFlags sampleCount, VkAllocator allocator)
        {
            _context = inContext;
            Instance = inContext.Instance;
            PhysicalDevice = inContext.PhysicalDevice;
            Device = inContext.Device;
            _allocator = allocator;
            _shaders = new Shaders(Device);

            // One-element span over a local copy of the range. The layout has no descriptor set
            // layouts, so push constants are the only per-draw input to the shaders.
            VkPushConstantRange pushConstantRange = _pushConstantRange;
            _pipelineLayout = inContext.Device.CreatePipelineLayout(
                default(ReadOnlySpan<VkDescriptorSetLayout>),
                new ReadOnlySpan<VkPushConstantRange>(in pushConstantRange),
                allocator);

            // Attribute counts follow the shader inputs: points have pos, pointSize and col (3),
            // and lines have pos and col (2). Shapes have a per-vertex float3 at location 0 plus a
            // per-instance ShapeInstance whose mat4 fills locations 1 to 4 and whose colour is at
            // 5, which gives 6.
            _pointVertexInput = new VertexInput(1, 3)
                .AddBindingWithAttributes<PointVertex>(0, 0, VkVertexInputRate.Vertex);
            _pointVertexInput.Test();
            _lineVertexInput = new VertexInput(1, 2)
                .AddBindingWithAttributes<LineVertex>(0, 0, VkVertexInputRate.Vertex);
            _lineVertexInput.Test();
            _shapeVertexInput = new VertexInput(2, 6)
                .AddAttributeBinding<float3>(0, 0, VkVertexInputRate.Vertex, Behavior.None)
                .AddBindingWithAttributes<ShapeInstance>(1, 1, VkVertexInputRate.Instance);
            _shapeVertexInput.Test();

            int framesInFlight = inContext.FramesInFlight;
            // The three buffers share one partitioner. Each MappedBufferEx constructor resets it
            // to that buffer's own size before it carves out the frame partitions.
            LinearBufferPartitioner partitioner = new LinearBufferPartitioner(default(BufferPartitionInfo), default(ByteSize));
            _points = new MappedBufferEx<PointVertex>(Device, partitioner, framesInFlight, "Points", MAX_POINTS);
            // PointVertex is 20 bytes (12 + 4 + 4), so the point buffer holds 65536 * 20 = 1310720
            // bytes per frame, times FramesInFlight.
            _lines = new MappedBufferEx<LineVertex>(Device, partitioner, framesInFlight, "Lines", MAX_LINES * 2);
            _quads = new MappedBufferEx<ShapeInstance>(Device, partitioner, framesInFlight, "Shapes", MAX_QUADS);
            Rebuild(sampleCount);
        }

        /// <summary>
        /// Writes the new handles into the same span whose old handles it has just destroyed, so a
        /// repeat call through Rebuild replaces the pipelines in place.
        /// </summary>
        private unsafe void BuildPipelines(VkSampleCountFlags flags, Span<VkPipeline> pipelines)
        {
            foreach (VkPipeline pipeline in pipelines)
            {
                if (pipeline.IsNotNull())
                    Device.DestroyPipeline(pipeline, _allocator);
            }

            // Stack memory stays valid until the method returns, so the stage pointers held by the
            // create infos live past the CreateGraphicsPipelines call.
            VkPipelineShaderStageCreateInfo* pointStages = stackalloc VkPipelineShaderStageCreateInfo[2];
            pointStages[0] = _shaders.Get(VertexShader.Point);
            pointStages[1] = _shaders.Get(FragmentShader.Color);

            VkPipelineShaderStageCreateInfo* lineStages = stackalloc VkPipelineShaderStageCreateInfo[2];
            lineStages[0] = _shaders.Get(VertexShader.Line);
            lineStages[1] = _shaders.Get(FragmentShader.Color);

            VkPipelineShaderStageCreateInfo* shapeStages = stackalloc VkPipelineShaderStageCreateInfo[2];
            shapeStages[0] = _shaders.Get(VertexShader.Shape);
            shapeStages[1] = _shaders.Get(FragmentShader.Color);

            // The local copy must outlive pipeline creation, because its address goes into every
            // create info below.
            VkPipelineMultisampleStateCreateInfo multisample = BVR.GetMainpassMultisampleState().Value;

            // Standard alpha blending of colour: with a source alpha of 0.25, a white source over
            // black gives 1 * 0.25 + 0 * 0.75 = 0.25. Alpha values are simply summed.
            VkPipelineColorBlendAttachmentState blendAttachment = new VkPipelineColorBlendAttachmentState
            {
                BlendEnable = true,
                SrcColorBlendFactor = VkBlendFactor.SrcAlpha,
                DstColorBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
                ColorBlendOp = VkBlendOp.Add,
                SrcAlphaBlendFactor = VkBlendFactor.One,
                DstAlphaBlendFactor = VkBlendFactor.One,
                AlphaBlendOp = VkBlendOp.Add,
                ColorWriteMask = VkColorComponentFlags.RBit | VkColorComponentFlags.GBit | VkColorComponentFlags.BBit | VkColorComponentFlags.ABit
            };
            // Attachments points at the local blendAttachment. LogicOp has no effect while
            // LogicOpEnable is false.
            VkPipelineColorBlendStateCreateInfo colorBlend = new VkPipelineColorBlendStateCreateInfo
            {
                AttachmentCount = 1,
                Attachments = MemUtil.SPtr(new Span<VkPipelineColorBlendAttachmentState>(ref blendAttachment)),
                BlendConstants = new float4(0f, 0f, 0f, 0f),
                LogicOp = VkLogicOp.Clear,
                LogicOpEnable = false
            };

            // This is the template for all four pipelines, which copy the struct and override
            // fields. It has no depth test and no dynamic state, so the context's viewport is
            // fixed into each pipeline when it is built.
            VkGraphicsPipelineCreateInfo shapeInfo = new VkGraphicsPipelineCreateInfo
            {
                Layout = _pipelineLayout,
                VertexInputState = _shapeVertexInput,
                StageCount = 2,
                Stages = shapeStages,
                ViewportState = _context.GetViewportState(),
                MultisampleState = &multisample,
                DepthStencilState = RenderingPresets.ReverseZDepthStencil.NoDepthTest,
                ColorBlendState = &colorBlend,
                DynamicState = null,
                RenderPass = BVR.MainRenderPass,
                Subpass = 0,
                InputAssemblyState = Presets.InputAssembly.TriangleList,
                RasterizationState = Presets.Rasterization.Line.CullNone
            };

            // The point and line infos change only the vertex input, the shader stages and the
            // topology. They keep the template's rasterization and blending.
            VkGraphicsPipelineCreateInfo pointInfo = shapeInfo;
            pointInfo.VertexInputState = _pointVertexInput;
            pointInfo.Stages = pointStages;
            pointInfo.InputAssemblyState = Presets.InputAssembly.PointList;

            VkGraphicsPipelineCreateInfo lineInfo = shapeInfo;
            lineInfo.VertexInputState = _lineVertexInput;
            lineInfo.Stages = lineStages;
            lineInfo.InputAssemblyState = Presets.InputAssembly.LineList;

            // The Wire pipeline uses the template unchanged. The Fill pipeline swaps in filled
            // rasterization with back-face culling.
            VkGraphicsPipelineCreateInfo wireInfo = shapeInfo;

            VkGraphicsPipelineCreateInfo fillInfo = shapeInfo;
            fillInfo.RasterizationState = PresetExtensions.CW(Presets.Rasterization.Fill.CullBack);

            // The order must match the Pipelines enum, because the handles are written to the
            // pipelines span by position and later looked up by (int)Pipelines.
            ReadOnlySpan<VkGraphicsPipelineCreateInfo> createInfos = [pointInfo, lineInfo, wireInfo, fillInfo];
            Device.CreateGraphicsPipelines(default(VkPipelineCache), createInfos, _allocator, pipelines);
        }

        public void Rebuild(VkSampleCountFlags flags)
        {
            BuildPipelines(flags, _pipelines);
        }

        /// <summary>
        /// Render is the only consumer of the markers and clears all batched data after recording.
        /// </summary>
        public void Render(CommandBuffer cb)
        {
            // The closing marker gives the last pushed draw call an end. Markers with point starts
            // 0 and 10, plus a closing one at 25, draw 10 points from 0 and then 15 from 10. Data
            // added before the first PushDrawCall has no earlier marker, so it is not drawn.
            _drawCalls.Add(new DrawCallMetadata
            {
                PointStart = _points.Count,
                LineStart = _lines.Count,
                QuadStart = _quads.Count
            });

            // NumPipelines means nothing is bound yet, so the first BindPipeline call always
            // binds.
            Pipelines bound = Pipelines.NumPipelines;

            for (int i = 1; i < _drawCalls.Count; i++)
            {
                DrawCallMetadata current = _drawCalls[i - 1];
                DrawCallMetadata next = _drawCalls[i];
                int pointCount = next.PointStart - current.PointStart;
                int lineCount = next.LineStart - current.LineStart;
                int quadCount = next.QuadStart - current.QuadStart;
                // Empty batches are skipped before any push constants are recorded.
                if (pointCount + lineCount + quadCount == 0)
                    continue;

                // Only the earlier marker of a pair supplies constants, so the closing marker's
                // default UserData is never read.
                cb.PushConstants(_pipelineLayout, VkShaderStageFlags.VertexBit, ByteSize.Zero, current.UserData.ViewProjection);

                if (pointCount != 0)
                {
                    // The vertex buffer is bound only when the pipeline changes. Each pipeline
                    // kind draws from its own buffer, so an unchanged pipeline means the right
                    // buffer is still bound at binding 0. The batch start becomes firstVertex.
                    if (BindPipeline(Pipelines.Point))
                        cb.BindVertexBuffer(0, _points);
                    cb.Draw(pointCount, 1, current.PointStart, 0);
                }

                if (lineCount != 0)
                {
                    if (BindPipeline(Pipelines.Line))
                        cb.BindVertexBuffer(0, _lines);
                    cb.Draw(lineCount, 1, current.LineStart, 0);
                }

                if (quadCount != 0)
                {
                    if (BindPipeline(Pipelines.Fill))
                        cb.BindVertexBuffer(0, _quads);
                    cb.Draw(quadCount, 1, current.QuadStart, 0);
                }
            }

            // Clear resets each count and moves the buffer to its next partition. Writes for the
            // next frame then go to a different region from the one this command buffer reads.
            _points.Clear();
            _lines.Clear();
            _quads.Clear();
            _drawCalls.Clear();

            // Captures cb and bound. It returns true only when it has just bound a new pipeline,
            // which tells the caller to bind the matching buffer.
            bool BindPipeline(Pipelines inPipeline)
            {
                if (bound != inPipeline)
                {
                    cb.BindPipeline(VkPipelineBindPoint.Graphics, _pipelines[(int)inPipeline]);
                    bound = inPipeline;
                    return true;
                }
                return false;
            }
        }

        public void Dispose()
        {
            // Pipelines and the layout are destroyed before the buffers are unmapped and freed and
            // the shader modules are destroyed.
            foreach (VkPipeline pipeline in _pipelines)
            {
                if (pipeline.IsNotNull())
                    Device.DestroyPipeline(pipeline, _allocator);
            }
            Device.DestroyPipelineLayout(_pipelineLayout, _allocator);
            _points.Dispose();
            _lines.Dispose();
            _quads.Dispose();
            _shaders.Destroy(Device, _allocator);
        }

        /// <summary>
        /// Input beyond the partition's free space is dropped; see MappedBufferEx.Push.
        /// </summary>
        public void AddPoints2D(Span<PointVertex> inPoints)
        {
            _points.Push(inPoints);
        }

        public void AddLines2D(Span<Line> inLines)
        {
            // Reinterprets each Line as two LineVertex values, Start then End, which is the pair
            // that LineList topology expects. Three lines become six vertices.
            _lines.Push(inLines.Cast<Line, LineVertex>());
        }

        /// <summary>
        /// Every batch from this marker up to the next one is drawn with inConstants.
        /// </summary>
        internal void PushDrawCall(Draw.Constants inConstants)
        {
            _drawCalls.Add(new DrawCallMetadata
            {
                UserData = inConstants,
                PointStart = _points.Count,
                LineStart = _lines.Count,
                QuadStart = _quads.Count
            });
        }

        private partial class MappedBufferEx<T> : IDisposable, IBindBuffer where T : unmanaged
        {
            private readonly BufferEx _buffer;
            private readonly BufferPartitionInfo[] _partitions;
            private readonly MappedMemory _mappedMemory;
            private readonly int _frameCount;
            private readonly int _capacity;
            private int _writeOffset;
            private int _frameIndex;

            /// <summary>
            /// Allocates one host-visible, host-coherent vertex buffer sized count * frameCount
            /// elements and keeps it mapped until Dispose. It then splits the buffer into equal
            /// per-frame partitions, one of which receives writes at a time.
            /// </summary>
            public MappedBufferEx(IBufferAllocator allocator, LinearBufferPartitioner partitioner, int frameCount, string name, int count)
            {
                ByteSize frameSize = ByteSize.Of<T>(count);
                ByteSize totalSize = frameSize * frameCount;
                _buffer = allocator.CreateBuffer(new BufferEx.CreateInfo
                {
                    Name = name,
                    BufferSize = totalSize,
                    BufferUsage = VkBufferUsageFlags.VertexBufferBit,
                    AllocRequiredProperties = VkMemoryPropertyFlags.HostVisibleBit | VkMemoryPropertyFlags.HostCoherentBit
                });
                _mappedMemory = _buffer.Map();
                partitioner.Reset(new BufferPartitionInfo { PartitionSize = _buffer.BufferSize });
                _partitions = new BufferPartitionInfo[frameCount];
                for (int i = 0; i < frameCount; i++)
                {
                    BufferPartitionInfo.CreateInfo partitionInfo = new BufferPartitionInfo.CreateInfo(frameSize);
                    _partitions[i] = partitioner.CreatePartition(ref partitionInfo);
                }
                _frameCount = frameCount;
                _capacity = count;
            }

            public void Push(Span<T> inData)
            {
                // The span covers the current partition, limited to _capacity elements. With a
                // capacity of 65536, a write offset of 65530 and 10 inputs, 6 elements are copied
                // and 4 are dropped.
                Span<T> target = _mappedMemory.Offset(CurrentPartition.PartitionOffset).AsSpan<T>().Slice(0, _capacity);
                int remaining = target.Length - _writeOffset;
                int count = Math.Min(inData.Length, remaining);
                // Returns early when the input is empty or the partition is full.
                if (count == 0)
                    return;
                inData.Slice(0, count).CopyTo(target.Slice(_writeOffset, count));
                _writeOffset += count;
            }

            public void Clear()
            {
                _writeOffset = 0;
                // Wraps the partition index: with 3 frames it goes 0, 1, 2, 0.
                _frameIndex = (_frameIndex + 1) % _frameCount;
            }

            public ByteSize BindOffset => CurrentPartition.BindOffset;

            /// <summary>
            /// The number of elements written to the current partition since the last Clear;
            /// markers store it as a batch start.
            /// </summary>
            public int Count => _writeOffset;

            public BufferPartitionInfo CurrentPartition => _partitions[_frameIndex];

            public VkBuffer VkBuffer => _buffer.VkBuffer;

            public void Dispose()
            {
                _mappedMemory.Unmap();
                _buffer.Dispose();
            }
        }

        internal class Shaders
        {
            /// <summary>
            /// Vertex modules sit at their enum index, and fragment modules follow at
            /// VertexShader.Num + index. With 3 vertex shaders, FragmentShader.Color is at index 3
            /// in an array of 4.
            /// </summary>
            private readonly VkShaderModule[] _shaders = new VkShaderModule[(int)VertexShader.Num + (int)FragmentShader.Num];

            internal unsafe VkPipelineShaderStageCreateInfo Get(VertexShader inShader)
            {
                return new VkPipelineShaderStageCreateInfo
                {
                    Name = Presets.Entrypoint.Main,
                    Stage = VkShaderStageFlags.VertexBit,
                    Module = _shaders[(int)inShader]
                };
            }

            internal unsafe VkPipelineShaderStageCreateInfo Get(FragmentShader inShader)
            {
                return new VkPipelineShaderStageCreateInfo
                {
                    Name = Presets.Entrypoint.Main,
                    Stage = VkShaderStageFlags.FragmentBit,
                    Module = _shaders[(int)VertexShader.Num + (int)inShader]
                };
            }

            internal Shaders(DeviceEx inDevice)
            {
                // The sources are in VertexShader order: Point, Line, Shape. The shape shader's
                // mat4 world takes locations 1 to 4, which is why col is at location 5.
                String8[] vertexSources = new String8[]
                {
                    (String8)"#version 450\n\nlayout(location = 0) in vec3 pos;\nlayout(location = 1) in float pointSize;\nlayout(location = 2) in vec4 col;\n\nlayout(location = 0) out vec4 outCol;\n\nlayout(push_constant) uniform Matrices {\n    mat4 viewProjection;\n} ubo;\n\nvoid main()\n{\n    gl_PointSize = pointSize;\n    gl_Position = ubo.viewProjection * vec4(pos, 1);\n    outCol = col;\n}"u8,
                    (String8)"#version 450\n\nlayout(location = 0) in vec3 pos;\nlayout(location = 1) in vec4 col;\n\nlayout(location = 0) out vec4 outCol;\n\nlayout(push_constant) uniform Matrices {\n    mat4 viewProjection;\n} ubo;\n\nvoid main()\n{\n    gl_Position = ubo.viewProjection * vec4(pos, 1.0);\n    outCol = col;\n}"u8,
                    (String8)"#version 450\n\nlayout(location = 0) in vec3 pos;\nlayout(location = 1) in mat4 world;\nlayout(location = 5) in vec4 col;\n\nlayout(location = 0) out vec4 outCol;\n\nlayout(push_constant) uniform Matrices {\n    mat4 viewProjection;\n} ubo;\n\nvoid main()\n{\n    gl_Position = ubo.viewProjection * world * vec4(pos, 1.0);\n    outCol = col;\n}"u8
                };
                String8[] fragmentSources = new String8[]
                {
                    (String8)"#version 450\n\nlayout(location = 0) in vec4 col;\nlayout(location = 0) out vec4 outColor;\n\nvoid main()\n{\n    outColor = col;\n}"u8
                };

                // A count mismatch here would put modules at the wrong indices for both Get
                // overloads.
                if (vertexSources.Length != (int)VertexShader.Num)
                    throw new InvalidOperationException("Invalid number of vertex shaders");
                if (fragmentSources.Length != (int)FragmentShader.Num)
                    throw new InvalidOperationException("Invalid number of fragment shaders");

                for (int i = 0; i < vertexSources.Length; i++)
                    _shaders[i] = ShaderModuleUtils.FromString(inDevice, vertexSources[i], VkShaderStageFlags.VertexBit);

                for (int i = 0; i < fragmentSources.Length; i++)
                    _shaders[(int)VertexShader.Num + i] = ShaderModuleUtils.FromString(inDevice, fragmentSources[i], VkShaderStageFlags.FragmentBit);
            }

            /// <summary>
            /// Skips null handles before destroying each module.
            /// </summary>
            internal void Destroy(Device device, VkAllocator allocator)
            {
                foreach (VkShaderModule module in _shaders)
                {
                    if (module.IsNotNull())
                        device.DestroyShaderModule(module, allocator);
                }
            }
        }

        private struct DrawCallMetadata
        {
            public Draw.Constants UserData;
            public int PointStart;
            public int LineStart;
            public int QuadStart;
        }

        internal enum FragmentShader
        {
            Color,
            Num
        }

        /// <summary>
        /// The two vertices lie back to back, which the Cast in AddLines2D relies on.
        /// </summary>
        public struct Line
        {
            public LineVertex Start;
            public LineVertex End;
        }

        public struct LineVertex
        {
            public float3 Position;
            [FixedPointConversion(Behavior.Normalize)]
            public byte4 Color;
        }

        /// <summary>
        /// Same layout as the push_constant block: a single mat4.
        /// </summary>
        public struct Matrices
        {
            public float4x4 ViewProjection;
        }

        /// <summary>
        /// The order of the enum values must match the createInfos array in BuildPipelines.
        /// </summary>
        private enum Pipelines
        {
            Point,
            Line,
            Wire,
            Fill,
            NumPipelines
        }

        public struct PointVertex
        {
            public float3 Position;
            public float PointSize;
            [FixedPointConversion(Behavior.Normalize)]
            public byte4 Color;
        }

        /// <summary>
        /// Read per instance at binding 1: a world matrix and a colour for each shape.
        /// </summary>
        public struct ShapeInstance
        {
            public float4x4 World;
            [FixedPointConversion(Behavior.Normalize)]
            public byte4 Color;
        }

        internal enum VertexShader
        {
            Point,
            Line,
            Shape,
            Num
        }
    }

    /// <summary>
    /// Bump stamps fUpdated with BVR.frameCount, which records the frame in which the light last
    /// changed.
    /// </summary>
    public class Light
    {
        public string name;
        public LightData pars;
        public ulong fUpdated;
        public bool enable = true;

        public void Bump()
        {
            fUpdated = BVR.frameCount;
        }
    }

    /// <summary>
    /// The two pad floats bring the size to 64 + 48 + 16 = 128 bytes, a multiple of 16.
    /// </summary>
    public struct LightData
    {
        public float4x4 l2w;
        public float4 wHi;
        public float4 wLo;
        public float4 Color;
        public float Intensity;
        public float Radius;
        public float pad0;
        public float pad1;

        /// <summary>
        /// An identity transform, with every other field zero and the pad fields left at their
        /// default.
        /// </summary>
        public static LightData Identity => new LightData
        {
            l2w = float4x4.Identity,
            wHi = float4.Zero,
            wLo = float4.Zero,
            Color = new float4(0f),
            Intensity = 0f,
            Radius = 0f
        };
    }
}
