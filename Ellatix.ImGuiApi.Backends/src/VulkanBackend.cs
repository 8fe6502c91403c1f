/*
 * Records ImGui draw lists into a caller's Vulkan command buffer and keeps the GPU resources they
 * need. Construction builds a sampler, a one-binding descriptor layout, a pool whose sets can be
 * freed one by one, a pipeline layout and a pipeline, then registers the object in ImGui's IO.
 * Each RenderDrawData first handles ImGui's texture requests (create, update, destroy) with
 * blocking uploads through the staging pool. It then copies all vertices and indices into the next
 * slot of a ring of host-visible buffers and issues one scissored indexed draw per command. Every
 * texture ImGui sees is a descriptor set handle, either made here and tracked in _textures or
 * allocated by AddTexture and left to the caller.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.ImGuiApi.Backends;

/// <summary>
/// Draws ImGui's draw data with Vulkan inside a render pass the caller has begun. Textures are
/// ImTextureIDs that hold a VkDescriptorSet with one combined image sampler: ImGui's own textures
/// (the font atlas) are created and uploaded here, other images are registered with AddTexture.
/// </summary>
public sealed unsafe class VulkanBackend : IRendererBackend, IDisposable
{
    /// <summary>
    /// Capacity of the descriptor pool, both in sets and in combined image samplers. Each created
    /// texture and each AddTexture call holds one until it is freed.
    /// </summary>
    private const int MaxTextureSets = 1024;

    /// <summary>
    /// ImDrawCallback_ResetRenderState: a callback value asking to set the render state up again.
    /// </summary>
    private const nint ResetRenderStateCallback = -8;

    /// <summary>
    /// NUL-terminated for ImGui, and pinned through _nameHandle so the pointer given to io stays
    /// fixed.
    /// </summary>
    private static readonly byte[] BackendName = "Ellatix.ImGuiApi.VulkanBackend\0"u8.ToArray();

    private readonly DeviceEx _device;
    private readonly StagingPool _stagingPool;
    private readonly DescriptorSetLayoutEx _setLayout;
    private readonly DescriptorPoolEx _descriptorPool;
    private readonly VkPipelineLayout _pipelineLayout;
    private readonly ShaderStages _shaderStages;
    private readonly VkPipeline _pipeline;
    private readonly VkSampler _sampler;
    /// <summary>
    /// Ring of per-frame buffers; a slot is written again only after the ring has gone all the way
    /// round.
    /// </summary>
    private readonly FrameBuffers[] _frames;
    /// <summary>
    /// Keyed by descriptor set handle, which is also the TexID handed to ImGui, so texture requests
    /// can be matched to images. Only textures created here are kept; AddTexture sets are not.
    /// </summary>
    private readonly Dictionary<nint, Texture> _textures = new();
    private readonly GCHandle _selfHandle;
    private readonly GCHandle _nameHandle;
    /// <summary>
    /// Next slot of _frames to fill; it wraps modulo the array length.
    /// </summary>
    private int _frameIndex;
    private bool _disposed;

    /// <summary>
    /// Vertex and index buffers of one frame in flight, grown when a frame needs more.
    /// </summary>
    private struct FrameBuffers
    {
        /// <summary>
        /// Each map stays open for the buffer's lifetime and is disposed before the buffer.
        /// </summary>
        public BufferEx Vertex;
        public MappedMemory VertexMap;
        public BufferEx Index;
        public MappedMemory IndexMap;
    }

    /// <summary>
    /// An image created by the backend for an ImTextureData.
    /// </summary>
    private sealed class Texture
    {
        public ImageEx Image;
        public ImageViewEx View;
        public VkDescriptorSet Set;
    }

    /// <param name="device">Device all resources are made on.</param>
    /// <param name="queue">Queue the texture uploads are submitted to.</param>
    /// <param name="renderPass">Render pass (subpass 0) the draw data is recorded in.</param>
    /// <param name="sampleCount">Sample count of that subpass's colour attachment.</param>
    /// <param name="framesInFlight">How many frames may be in flight, each with its own buffers.</param>
    public VulkanBackend(DeviceEx device, Queue queue, VkRenderPass renderPass,
        VkSampleCountFlags sampleCount = VkSampleCountFlags.Bit1, int framesInFlight = 2)
    {
        _device = device;
        _stagingPool = device.CreateStagingPool(queue, 1);
        // One slot more than frames in flight. With the default of 2 there are 3 slots, so the
        // buffers written now were last used three frames earlier.
        _frames = new FrameBuffers[framesInFlight + 1];

        // This sampler serves only the textures created here; AddTexture takes the caller's
        // sampler.
        VkSamplerCreateInfo samplerInfo = Presets.Sampler.SamplerLinearClamped;
        _sampler = device.CreateSampler(ref samplerInfo, VkAllocator.Null);

        _setLayout = device.CreateDescriptorSetLayout(new DescriptorSetLayoutEx.CreateInfo
        {
            Bindings =
            [
                new VkDescriptorSetLayoutBinding
                {
                    Binding = 0,
                    DescriptorType = VkDescriptorType.CombinedImageSampler,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.FragmentBit,
                },
            ],
        }, VkAllocator.Null);

        Span<VkDescriptorPoolSize> poolSizes =
        [
            new VkDescriptorPoolSize { Type = VkDescriptorType.CombinedImageSampler, DescriptorCount = MaxTextureSets },
        ];
        // FreeDescriptorSet allows single sets to be returned by RemoveTexture and DestroyTexture;
        // without it, Vulkan only lets the pool be reset as a whole.
        _descriptorPool = device.CreateDescriptorPool(new DescriptorPoolEx.CreateInfo
        {
            MaxSets = MaxTextureSets,
            Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet,
            PoolSizes = poolSizes,
        });

        // Push constants: scale and offset taking ImGui's display coordinates to clip space.
        var pushConstantRange = new VkPushConstantRange
        {
            StageFlags = VkShaderStageFlags.VertexBit,
            Offset = (ByteSize32)0,
            Size = (ByteSize32)sizeof(float4),
        };
        // Copied to a local so it can be passed as a one-element span.
        VkDescriptorSetLayout setLayout = _setLayout;
        _pipelineLayout = device.CreatePipelineLayout(
            new ReadOnlySpan<VkDescriptorSetLayout>(in setLayout),
            new ReadOnlySpan<VkPushConstantRange>(in pushConstantRange),
            VkAllocator.Null);

        // CreatePipeline reads _pipelineLayout and _shaderStages, so both must be set before it
        // runs.
        _shaderStages = CreateShaderStages(device);
        _pipeline = CreatePipeline(renderPass, sampleCount);

        ImGuiIOPtr io = ImGui.GetIO();
        _selfHandle = GCHandle.Alloc(this);
        _nameHandle = GCHandle.Alloc(BackendName, GCHandleType.Pinned);
        io.BackendRendererUserData = GCHandle.ToIntPtr(_selfHandle);
        io.BackendRendererName = (byte*)_nameHandle.AddrOfPinnedObject();
        io.BackendFlags |= ImGuiBackendFlags.RendererHasVtxOffset | ImGuiBackendFlags.RendererHasTextures;
    }

    /// <summary>
    /// Nothing is done per frame here; all the work happens in RenderDrawData.
    /// </summary>
    public void NewFrame()
    {
    }

    /// <summary>
    /// Records the draw data into the command buffer, which must be inside the render pass given at
    /// construction. Texture requests of the draw data are carried out first, on the upload queue.
    /// </summary>
    public void RenderDrawData(ImDrawDataPtr drawData, CommandBuffer commandBuffer)
    {
        if (drawData.IsNull())
            return;

        // Display size is in logical units; times the framebuffer scale it gives pixels.
        int fbWidth = (int)(drawData.DisplaySize.X * drawData.FramebufferScale.X);
        int fbHeight = (int)(drawData.DisplaySize.Y * drawData.FramebufferScale.Y);
        if (fbWidth <= 0 || fbHeight <= 0)
            return;

        if (drawData.Textures.IsNotNull())
        {
            ImVector<ImTextureDataPtr>* textures = drawData.Textures.Pointer;
            // Requests are handled before the geometry check, so a texture can be created on a
            // frame with nothing to draw.
            for (int i = 0; i < textures->Count; i++)
            {
                ImTextureDataPtr tex = (*textures)[i];
                if (tex.Status != ImTextureStatus.OK)
                    UpdateTexture(tex);
            }
        }

        if (drawData.TotalVtxCount <= 0 || drawData.TotalIdxCount <= 0)
            return;

        // Taken by ref so buffers that EnsureBuffer recreates are written back into the array
        // slot.
        ref FrameBuffers frame = ref _frames[_frameIndex];
        _frameIndex = (_frameIndex + 1) % _frames.Length;

        EnsureBuffer(ref frame.Vertex, ref frame.VertexMap, ByteSize.Of<ImDrawVert>(drawData.TotalVtxCount),
            VkBufferUsageFlags.VertexBuffer, "ImGuiVertices");
        EnsureBuffer(ref frame.Index, ref frame.IndexMap, ByteSize.Of<ushort>(drawData.TotalIdxCount),
            VkBufferUsageFlags.IndexBuffer, "ImGuiIndices");

        // All lists go back to back into the frame's buffers.
        var vertexDst = (ImDrawVert*)frame.VertexMap.MapPtr;
        var indexDst = (ushort*)frame.IndexMap.MapPtr;
        // Each list's vertices and indices follow the previous list's, and the pointers advance by
        // the counts just copied.
        for (int n = 0; n < drawData.CmdListsCount; n++)
        {
            ImDrawListPtr cmdList = drawData.CmdLists[n];
            cmdList.VtxBuffer.Span.CopyTo(new Span<ImDrawVert>(vertexDst, cmdList.VtxBuffer.Count));
            cmdList.IdxBuffer.Span.CopyTo(new Span<ushort>(indexDst, cmdList.IdxBuffer.Count));
            vertexDst += cmdList.VtxBuffer.Count;
            indexDst += cmdList.IdxBuffer.Count;
        }

        SetupRenderState(drawData, commandBuffer, in frame, fbWidth, fbHeight);

        float2 clipOffset = drawData.DisplayPos;
        float2 clipScale = drawData.FramebufferScale;
        // Running totals of vertices and indices from earlier lists. Each list's indices count
        // from its own start, so these totals are added to every draw. Example: after a list of
        // 100 vertices and 300 indices, the next list's commands start at vertex 100 and index
        // 300.
        int globalVtxOffset = 0;
        int globalIdxOffset = 0;

        for (int n = 0; n < drawData.CmdListsCount; n++)
        {
            ImDrawListPtr cmdList = drawData.CmdLists[n];
            for (int cmdI = 0; cmdI < cmdList.CmdBuffer.Count; cmdI++)
            {
                ImDrawCmd* cmd = cmdList.CmdBuffer.DataRaw + cmdI;
                // A nonzero callback replaces drawing for this command. The reset marker binds the
                // render state again, and any other value is called as a native function with the
                // list and the command.
                if (cmd->UserCallback != 0)
                {
                    if (cmd->UserCallback == ResetRenderStateCallback)
                        SetupRenderState(drawData, commandBuffer, in frame, fbWidth, fbHeight);
                    else
                        ((delegate* unmanaged[Cdecl]<ImDrawList*, ImDrawCmd*, void>)cmd->UserCallback)(cmdList.Ptr, cmd);
                    continue;
                }

                // Clip rectangles are in display coordinates; into framebuffer pixels, clamped to it.
                float minX = Math.Max((cmd->ClipRect.X - clipOffset.X) * clipScale.X, 0f);
                float minY = Math.Max((cmd->ClipRect.Y - clipOffset.Y) * clipScale.Y, 0f);
                float maxX = Math.Min((cmd->ClipRect.Z - clipOffset.X) * clipScale.X, fbWidth);
                float maxY = Math.Min((cmd->ClipRect.W - clipOffset.Y) * clipScale.Y, fbHeight);
                // Empty or inverted rectangles draw nothing.
                if (maxX <= minX || maxY <= minY)
                    continue;

                commandBuffer.SetScissor(0, [new VkRect2D
                {
                    Offset = new VkOffset2D((int)minX, (int)minY),
                    Extent = new VkExtent2D((int)(maxX - minX), (int)(maxY - minY)),
                }]);

                // Textures managed by ImGui carry their current ID in the texture data; plain
                // references carry the ID directly.
                ImTextureID texId = cmd->TexRef._TexData.IsNull() ? cmd->TexRef._TexID : cmd->TexRef._TexData.TexID;
                // The ID is a descriptor set handle, bound again for each command.
                commandBuffer.BindDescriptorSets(VkPipelineBindPoint.Graphics, _pipelineLayout, 0,
                    [new VkDescriptorSet((nint)texId.Value)]);

                commandBuffer.DrawIndexed((int)cmd->ElemCount, 1, (int)cmd->IdxOffset + globalIdxOffset,
                    (int)cmd->VtxOffset + globalVtxOffset, 0);
            }

            globalIdxOffset += cmdList.IdxBuffer.Count;
            globalVtxOffset += cmdList.VtxBuffer.Count;
        }
    }

    /// <summary>
    /// Registers an image for ImGui.Image and friends; the image must be in the given layout when drawn.
    /// </summary>
    public ImTextureRef AddTexture(VkSampler sampler, VkImageView imageView,
        VkImageLayout imageLayout = VkImageLayout.ShaderReadOnlyOptimal)
    {
        // The set comes from the shared pool and counts against MaxTextureSets. It is not tracked,
        // so only RemoveTexture frees it.
        VkDescriptorSet set = _device.AllocateDescriptorSet(_descriptorPool, _setLayout);
        WriteDescriptor(set, sampler, imageView, imageLayout);
        return new ImTextureRef { _TexData = default, _TexID = (ulong)set.VkHandle };
    }

    /// <summary>
    /// Releases a texture of AddTexture. Draw data already recorded with it must have finished.
    /// </summary>
    public void RemoveTexture(ImTextureRef texture)
    {
        // An invalid reference is ignored, so a default reference can be passed.
        if (texture._TexID == ImTextureID.Invalid)
            return;
        _device.FreeDescriptorSet(_descriptorPool, new VkDescriptorSet((nint)texture._TexID.Value));
    }

    public void Dispose()
    {
        if (_disposed)
            return;
        _disposed = true;

        // Waits for all GPU work to finish, so nothing still uses the resources released below.
        _device.WaitIdle();

        foreach (Texture texture in _textures.Values)
            DestroyTexture(texture);
        _textures.Clear();

        // Slots that never held a frame have null buffers and are skipped.
        foreach (ref FrameBuffers frame in _frames.AsSpan())
        {
            if (frame.Vertex.IsNull())
                continue;
            frame.VertexMap.Dispose();
            frame.Vertex.Dispose();
            frame.IndexMap.Dispose();
            frame.Index.Dispose();
        }

        // The pipeline goes before the stages and layout it was built from, and the pool, with its
        // sets, before their layout.
        _device.DestroyPipeline(_pipeline);
        _shaderStages.Dispose();
        _device.DestroyPipelineLayout(_pipelineLayout);
        _descriptorPool.Dispose();
        _setLayout.Dispose();
        _device.DestroySampler(_sampler);
        _stagingPool.Dispose();

        ImGuiIOPtr io = ImGui.GetIO();
        // The IO fields are cleared only if they still point at this backend, so a renderer
        // registered later is left in place. The handles are freed either way.
        if (!io.IsNull() && io.BackendRendererUserData == GCHandle.ToIntPtr(_selfHandle))
        {
            io.BackendRendererUserData = 0;
            io.BackendRendererName = default;
            io.BackendFlags &= ~(ImGuiBackendFlags.RendererHasVtxOffset | ImGuiBackendFlags.RendererHasTextures);
        }
        _selfHandle.Free();
        _nameHandle.Free();
    }

    private void SetupRenderState(ImDrawDataPtr drawData, CommandBuffer commandBuffer, in FrameBuffers frame,
        int fbWidth, int fbHeight)
    {
        // Binds all the state the draw loop relies on, so it can be repeated after a reset
        // callback.
        commandBuffer.BindPipeline(VkPipelineBindPoint.Graphics, _pipeline);
        commandBuffer.BindVertexBuffer(0, frame.Vertex);
        // Indices are 16-bit, which matches the ushort copies in RenderDrawData.
        commandBuffer.BindIndexBuffer(frame.Index, ByteSize.Zero, VkIndexType.Uint16);

        // The viewport covers the whole framebuffer in pixels; scissors narrow it for each
        // command.
        commandBuffer.SetViewport(0, [new VkViewport
        {
            X = 0,
            Y = 0,
            Width = fbWidth,
            Height = fbHeight,
            MinDepth = 0,
            MaxDepth = 1,
        }]);

        // Display rectangle (DisplayPos, DisplaySize) to clip space -1..1.
        float2 scale = new float2(2.0f / drawData.DisplaySize.X, 2.0f / drawData.DisplaySize.Y);
        // Example: DisplayPos (0,0) and size 800 x 600 give a scale of (0.0025, 0.00333) and an
        // offset of (-1,-1), so (0,0) goes to (-1,-1) and (800,600) to (1,1). Vulkan's clip-space
        // y points down, so no flip is needed.
        float4 scaleOffset = new float4(
            scale.X,
            scale.Y,
            -1.0f - drawData.DisplayPos.X * scale.X,
            -1.0f - drawData.DisplayPos.Y * scale.Y);
        commandBuffer.PushConstants<float4>(_pipelineLayout, VkShaderStageFlags.VertexBit, ByteSize.Zero, [scaleOffset]);
    }

    private void EnsureBuffer(ref BufferEx buffer, ref MappedMemory map, ByteSize size, VkBufferUsageFlags usage, string name)
    {
        // Buffers only grow; a smaller frame reuses the existing buffer.
        if (!buffer.IsNull() && buffer.BufferSize >= size)
            return;

        if (!buffer.IsNull())
        {
            // The buffer may still be read by the frame that used it last.
            _device.WaitIdle();
            // The map is disposed before its buffer.
            map.Dispose();
            buffer.Dispose();
        }

        // Host-visible, coherent memory, so writes through the persistent map need no flush.
        buffer = _device.CreateBuffer(new BufferEx.CreateInfo
        {
            Name = name,
            BufferSize = size,
            BufferUsage = usage,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        });
        map = buffer.Map();
    }

    private void UpdateTexture(ImTextureDataPtr tex)
    {
        switch (tex.Status)
        {
            case ImTextureStatus.WantCreate:
            {
                var texture = new Texture();
                // R8G8B8A8 matches the four bytes per pixel that Upload always produces.
                texture.Image = _device.CreateImage(new ImageEx.CreateInfo
                {
                    Name = "ImGuiTexture",
                    ImageType = VkImageType.Type2D,
                    ImageFormat = VkFormat.R8G8B8A8Unorm,
                    ImageExtent = new VkExtent3D(tex.Width, tex.Height, 1),
                    ImageMipLevels = 1,
                    ImageArrayLayers = 1,
                    ImageSamples = VkSampleCountFlags.Bit1,
                    ImageTiling = VkImageTiling.Optimal,
                    ImageUsage = VkImageUsageFlags.SampledBit | VkImageUsageFlags.TransferDstBit,
                    ImageSharingMode = VkSharingMode.Exclusive,
                    AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocalBit,
                });
                texture.View = texture.Image.CreateImageView(VkImageViewType.Type2D,
                    texture.Image.GetFullRange(VkImageAspectFlags.Color), VkAllocator.Null);
                texture.Set = _device.AllocateDescriptorSet(_descriptorPool, _setLayout);
                // Written for ShaderReadOnlyOptimal, the layout Upload leaves the image in.
                WriteDescriptor(texture.Set, _sampler, texture.View.VkImageView, VkImageLayout.ShaderReadOnlyOptimal);

                Upload(tex, texture);
                // Stored under the set handle, and the same handle becomes TexID, so later
                // requests find this texture.
                _textures[texture.Set.VkHandle] = texture;
                tex.SetTexID((ulong)texture.Set.VkHandle);
                tex.SetStatus(ImTextureStatus.OK);
                break;
            }
            case ImTextureStatus.WantUpdates:
            {
                // The whole image is sent again; ImGui only asks for this when the atlas grows new glyphs.
                if (_textures.TryGetValue((nint)tex.TexID.Value, out Texture? texture))
                    Upload(tex, texture);
                tex.SetStatus(ImTextureStatus.OK);
                break;
            }
            case ImTextureStatus.WantDestroy:
            {
                // Frames still in flight may sample the image until it has gone unused that long.
                if (tex.Ptr->UnusedFrames < _frames.Length)
                    break;
                // Reached once UnusedFrames reaches the slot count, 3 with the default settings.
                // Until then the status stays WantDestroy and the request comes again next frame.
                if (_textures.Remove((nint)tex.TexID.Value, out Texture? texture))
                {
                    // Waits for the GPU before the set and image are released.
                    _device.WaitIdle();
                    DestroyTexture(texture);
                }
                // Marked destroyed even when no image was found for the ID.
                tex.SetTexID(ImTextureID.Invalid);
                tex.SetStatus(ImTextureStatus.Destroyed);
                break;
            }
        }
    }

    /// <summary>
    /// Copies the texture's pixels into its image and waits for the copy, leaving the image ready
    /// for sampling.
    /// </summary>
    private void Upload(ImTextureDataPtr tex, Texture texture)
    {
        // The output is always RGBA8 at 4 bytes per pixel. Example: a 2 x 2 texture has 4 pixels
        // and needs 16 bytes.
        int pixelCount = tex.Width * tex.Height;
        byte[] rgba = new byte[pixelCount * 4];
        // The source view is sized by the texture's own bytes per pixel.
        var pixels = new ReadOnlySpan<byte>((byte*)tex.Pixels, pixelCount * tex.Ptr->BytesPerPixel);
        if (tex.Format == ImTextureFormat.Alpha8)
        {
            // Coverage-only textures are drawn as white with that alpha.
            for (int i = 0; i < pixelCount; i++)
            {
                // Example: a coverage value of 128 becomes (255,255,255,128).
                rgba[i * 4 + 0] = 255;
                rgba[i * 4 + 1] = 255;
                rgba[i * 4 + 2] = 255;
                rgba[i * 4 + 3] = pixels[i];
            }
        }
        else
        {
            // Other formats are copied as they are.
            pixels.CopyTo(rgba);
        }

        CommandBuffer cmdBuf = _stagingPool.NextCommandBuffer();
        BufferEx staging = _stagingPool.AddStagingBuffer<byte>(rgba.AsSpan());
        VkImageSubresourceRange range = texture.Image.GetFullRange(VkImageAspectFlags.Color);

        cmdBuf.Begin();
        // Undefined as the old layout discards earlier contents, which is acceptable because the
        // whole image is rewritten.
        cmdBuf.PipelineBarrier(
            VkPipelineStageFlags.TopOfPipe,
            VkPipelineStageFlags.Transfer,
            default, [], [],
            [new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.None,
                DstAccessMask = VkAccessFlags.TransferWrite,
                OldLayout = VkImageLayout.Undefined,
                NewLayout = VkImageLayout.TransferDstOptimal,
                SrcQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                DstQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                Image = texture.Image.VkImage,
                SubresourceRange = range,
            }]);
        cmdBuf.CopyBufferToImage(staging.VkBuffer, texture.Image.VkImage, VkImageLayout.TransferDstOptimal,
            [new VkBufferImageCopy
            {
                ImageSubresource = new VkImageSubresourceLayers
                {
                    AspectMask = VkImageAspectFlags.Color,
                    MipLevel = 0,
                    BaseArrayLayer = 0,
                    LayerCount = 1,
                },
                ImageOffset = new VkOffset3D(0, 0, 0),
                ImageExtent = new VkExtent3D(tex.Width, tex.Height, 1),
            }]);
        // Moves the image to the layout the descriptor names and makes the copy visible to
        // fragment shaders.
        cmdBuf.PipelineBarrier(
            VkPipelineStageFlags.Transfer,
            VkPipelineStageFlags.FragmentShader,
            default, [], [],
            [new VkImageMemoryBarrier
            {
                SrcAccessMask = VkAccessFlags.TransferWrite,
                DstAccessMask = VkAccessFlags.ShaderRead,
                OldLayout = VkImageLayout.TransferDstOptimal,
                NewLayout = VkImageLayout.ShaderReadOnlyOptimal,
                SrcQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                DstQueueFamilyIndex = VkConstants.QueueFamilyIgnored,
                Image = texture.Image.VkImage,
                SubresourceRange = range,
            }]);
        cmdBuf.End();

        // Blocks until the upload finishes, so the image is ready when the method returns.
        _stagingPool.Submit().Wait();
    }

    private void DestroyTexture(Texture texture)
    {
        // The set goes back to the pool first, then the view, then the image it views.
        _device.FreeDescriptorSet(_descriptorPool, texture.Set);
        texture.View.Dispose();
        texture.Image.Dispose();
    }

    private void WriteDescriptor(VkDescriptorSet set, VkSampler sampler, VkImageView imageView, VkImageLayout imageLayout)
    {
        // imageInfo lives on the stack; its pointer is used only during this call.
        var imageInfo = new VkDescriptorImageInfo
        {
            Sampler = sampler,
            ImageView = imageView,
            ImageLayout = imageLayout,
        };
        _device.UpdateDescriptorSets([
            new VkWriteDescriptorSet
            {
                DstSet = set,
                DstBinding = 0,
                DstArrayElement = 0,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.CombinedImageSampler,
                ImageInfo = &imageInfo,
            },
        ], []);
    }

    private static ShaderStages CreateShaderStages(Device device)
    {
        // The SPIR-V words are reinterpreted as bytes for the module.
        VkShaderModule vertex = ShaderModuleExtensions.FromSpirv(device,
            MemoryMarshal.AsBytes(VulkanBackendShaders.Vertex.AsSpan()), VkAllocator.Null);
        VkShaderModule fragment = ShaderModuleExtensions.FromSpirv(device,
            MemoryMarshal.AsBytes(VulkanBackendShaders.Fragment.AsSpan()), VkAllocator.Null);

        Span<VkPipelineShaderStageCreateInfo> stages =
        [
            Presets.ShaderStage.Vertex(vertex),
            Presets.ShaderStage.Fragment(fragment),
        ];
        return new ShaderStages(device, stages, VkAllocator.Null);
    }

    private VkPipeline CreatePipeline(VkRenderPass renderPass, VkSampleCountFlags sampleCount)
    {
        // ImDrawVert: float2 pos, float2 uv, packed RGBA8 colour; 20 bytes.
        Span<VkVertexInputBindingDescription> bindings =
        [
            new VkVertexInputBindingDescription
            {
                Binding = 0,
                Stride = (ByteSize32)sizeof(ImDrawVert),
                InputRate = VkVertexInputRate.Vertex,
            },
        ];
        Span<VkVertexInputAttributeDescription> attributes =
        [
            new VkVertexInputAttributeDescription { Location = 0, Binding = 0, Format = VkFormat.R32G32SFloat, Offset = (ByteSize32)0 },
            new VkVertexInputAttributeDescription { Location = 1, Binding = 0, Format = VkFormat.R32G32SFloat, Offset = (ByteSize32)8 },
            new VkVertexInputAttributeDescription { Location = 2, Binding = 0, Format = VkFormat.R8G8B8A8Unorm, Offset = (ByteSize32)16 },
        ];
        var vertexInput = new VertexInput(bindings, attributes);

        // Viewport and scissor are dynamic, so only their counts are given here. Their values come
        // from SetupRenderState and from each draw.
        var viewportState = new VkPipelineViewportStateCreateInfo
        {
            ViewportCount = 1,
            ScissorCount = 1,
        };

        // Premultiplied colour is not used: straight alpha blending over the target.
        VkPipelineColorBlendAttachmentState blendAttachment = new()
        {
            BlendEnable = true,
            SrcColorBlendFactor = VkBlendFactor.SrcAlpha,
            DstColorBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
            ColorBlendOp = VkBlendOp.Add,
            SrcAlphaBlendFactor = VkBlendFactor.One,
            DstAlphaBlendFactor = VkBlendFactor.OneMinusSrcAlpha,
            AlphaBlendOp = VkBlendOp.Add,
            ColorWriteMask = VkColorComponentFlags.All,
        };
        var colorBlendState = new VkPipelineColorBlendStateCreateInfo
        {
            AttachmentCount = 1,
            Attachments = &blendAttachment,
        };

        // Must match the sample count of subpass 0 of the render pass.
        var multisampleState = new VkPipelineMultisampleStateCreateInfo
        {
            RasterizationSamples = sampleCount,
        };

        VkDynamicState* dynamicStates = stackalloc VkDynamicState[] { VkDynamicState.Viewport, VkDynamicState.Scissor };
        var dynamicState = new VkPipelineDynamicStateCreateInfo
        {
            DynamicStateCount = 2,
            DynamicStates = dynamicStates,
        };

        return _device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
        {
            Layout = _pipelineLayout,
            RenderPass = renderPass,
            Subpass = 0,
            StageCount = _shaderStages.Count,
            Stages = _shaderStages,
            VertexInputState = vertexInput,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            ViewportState = &viewportState,
            RasterizationState = Presets.Rasterization.Fill.CullNone,
            MultisampleState = &multisampleState,
            DepthStencilState = Presets.DepthStencil.NoDepthTest,
            ColorBlendState = &colorBlendState,
            DynamicState = &dynamicState,
        }, VkAllocator.Null);
    }
}
