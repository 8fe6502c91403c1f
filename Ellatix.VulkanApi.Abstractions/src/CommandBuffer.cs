/*
 * Extension helpers that wrap CommandBuffer calls: starting and resetting recording with default
 * or given flags, debug label groups, and single-item forms of the copy, vertex-bind and
 * push-constant commands. A string label is converted into a zero-terminated UTF-8 stack buffer
 * before it reaches the pointer-based overload. DebugScope pairs that begin with a disposable
 * struct whose Dispose ends the label, so it fits a using block.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Unicode;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;

namespace Ellatix.VulkanApi.Abstractions
{
    /// <summary>
    /// Holds only the command buffer; disposing it ends the innermost open debug label, so each
    /// instance must follow a matching BeginDebugLabel, as DebugScope arranges.
    /// </summary>
    public readonly struct DebugLabelScope(CommandBuffer inCommandBuffer) : IDisposable
    {
        public void Dispose() => inCommandBuffer.EndDebugLabel();
    }
    
    public static class CommandBufferExtensions
    {
        const int MAX_DEBUG_LABEL_LENGTH = 256;
        
        public static void Reset(this CommandBuffer inCommandBuffer)
        {
            inCommandBuffer.Reset(VkCommandBufferResetFlags.None);
        }

        public static void Begin(this CommandBuffer inCommandBuffer)
        {
            inCommandBuffer.Begin(new VkCommandBufferBeginInfo() { Flags = VkCommandBufferUsageFlags.None });
        }

        /// <summary>
        /// The label bytes are passed as a raw pointer with no length, so the span must already end
        /// with a zero byte; the string overload guarantees this.
        /// </summary>
        public static unsafe void BeginDebugLabel(this CommandBuffer inCommandBuffer, in ReadOnlySpan<byte> label, in float4 color)
        {
            VkDebugUtilsLabelEXT debugLabel = new VkDebugUtilsLabelEXT
            {
                LabelName = label.AsPointer()
            };
            debugLabel.Color[0] = color.R;
            debugLabel.Color[1] = color.G;
            debugLabel.Color[2] = color.B;
            debugLabel.Color[3] = color.A;
            VkDeviceExtensions.BeginDebugUtilsLabelEXT(inCommandBuffer, ref debugLabel);
        }

        public static void BeginDebugLabel(this CommandBuffer inCommandBuffer, string inLabel, in float4 inColor= default)
        {
            unsafe
            {
                // A fixed 256-byte stack buffer; labels whose UTF-8 form is longer than 255 bytes
                // are cut to what fits, because the conversion stops at the end of the slice and
                // reports only the bytes it wrote.
                Span<byte> inLabelASCII = stackalloc byte[MAX_DEBUG_LABEL_LENGTH];
                // Convert the string to UTF-8, leaving one empty byte for zero terminator.
                Utf8.FromUtf16(inLabel.AsSpan(), inLabelASCII[ .. (MAX_DEBUG_LABEL_LENGTH - 1)], out _, out int written);
                // written is at most 255, so the terminator index always falls inside the buffer;
                // e.g. "Shadow" writes 6 bytes and the zero goes at index 6.
                inLabelASCII[written] = 0;
                
                // Must be sliced to account for trailing zero terminator
                inCommandBuffer.BeginDebugLabel(inLabelASCII[..(written + 1)], inColor);
            }
        }
        
        /// <summary>
        /// Helper function for temporarily pushing a debug label group around a scope of code.
        /// </summary>
        public static DebugLabelScope DebugScope(this CommandBuffer inCommandBuffer, string inLabel, in float4 inColor = default)
        {
            BeginDebugLabel(inCommandBuffer, inLabel, inColor);
            return new DebugLabelScope(inCommandBuffer);
        }

        public static void EndDebugLabel(this CommandBuffer inCommandBuffer)
        {
            inCommandBuffer.EndDebugUtilsLabelEXT();
        }
        
        public static void Begin(this CommandBuffer inCommandBuffer, VkCommandBufferUsageFlags usage)
        {
            inCommandBuffer.Begin(new VkCommandBufferBeginInfo { Flags = usage });
        }

        public static unsafe void Begin(this CommandBuffer inCommandBuffer, VkCommandBufferUsageFlags usage, VkCommandBufferInheritanceInfo inheritanceInfo)
        {
            // The pointer refers to this method's own parameter copy, so it stays valid only for
            // the duration of the Begin call.
            inCommandBuffer.Begin(new VkCommandBufferBeginInfo { Flags = usage, InheritanceInfo = &inheritanceInfo });
        }

        public static void CopyBuffer(this CommandBuffer inCommandBuffer, VkBuffer inSrcBuffer, VkBuffer inDstBuffer, VkBufferCopy inRegion)
        {
            inCommandBuffer.CopyBuffer(inSrcBuffer, inDstBuffer, [inRegion]);
        }

        public static void CopyBuffer(this CommandBuffer inCommandBuffer, VkBuffer inSrcBuffer, VkBuffer inDstBuffer, Ellatix.ByteSize inSize)
        {
            // Copies inSize bytes from the start of the source buffer to the start of the
            // destination.
            CopyBuffer(inCommandBuffer, inSrcBuffer, inDstBuffer, new VkBufferCopy { Size = inSize, DstOffset = ByteSize.Zero, SrcOffset = ByteSize.Zero });
        }

        public static void BindVertexBuffer(this CommandBuffer inCommandBuffer, int inBinding, VkBuffer inBuffer, Ellatix.ByteSize inOffset = default)
        {
            inCommandBuffer.BindVertexBuffers(inBinding, [inBuffer], [inOffset]);
        }

        public static void PushConstants<T>(this CommandBuffer inCommandBuffer, VkPipelineLayout inLayout, VkShaderStageFlags inStageFlags, Ellatix.ByteSize inOffset, T inData)
            where T : unmanaged
        {
            inCommandBuffer.PushConstants<T>(inLayout, inStageFlags, inOffset, [inData]);
        }
    }
}
