namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying parameters of a newly created custom resolve operation
/// </summary>
/// <remarks>
///     <para>
///         <b>Valid Usage (Implicit)</b>
///         <ul>
///             <li>
///                 <para>
///                     The <c>VkStructureType</c> value of each struct in the <c>pNext</c> chain <b>must</b> be unique.
///                 </para>
///             </li>
///         </ul>
///     </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkCustomResolveCreateInfoEXT
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void /*opt*/* Next;

    /// <summary>
    /// Specifies whether the render pass will be a custom resolve render pass.
    /// </summary>
    [FieldOffset(16)] public Bool32 CustomResolve;

    /// <summary>
    /// The number of color attachments that the render pass will have.
    /// </summary>
    [FieldOffset(20)] public int ColorAttachmentCount;

    /// <summary>
    /// A pointer to an array of <c>colorAttachmentCount</c>
    /// <c>VkFormat</c> values specifying
    /// the formats of the color attachments that the render pass will have.
    /// </summary>
    [FieldOffset(24)] public unsafe /*len(colorAttachmentCount)*/ VkFormat* ColorAttachmentFormats;

    /// <summary>
    /// A <c>VkFormat</c> value specifying
    /// the format of the depth attachment that the render pass will have, or <c>VK_FORMAT_UNDEFINED</c>
    /// <b>if</b> the render pass will not have a depth attachment.
    /// </summary>
    [FieldOffset(32)] public VkFormat DepthAttachmentFormat;

    /// <summary>
    /// A <c>VkFormat</c> value specifying
    /// the format of the stencil attachment that the render pass will have, or <c>VK_FORMAT_UNDEFINED</c>
    /// <b>if</b> the render pass will not have a stencil attachment.
    /// </summary>
    [FieldOffset(36)] public VkFormat StencilAttachmentFormat;

    /// <summary>
    /// ColorAttachmentFormats must hold ColorAttachmentCount entries. Depth and stencil default to
    /// Undefined, which the field comments define as having no such attachment, so an untouched
    /// structure describes a pass with no color, depth or stencil attachments.
    /// </summary>
    public unsafe VkCustomResolveCreateInfoEXT()
    {
        Next = default;
        CustomResolve = default;
        // A zero count with a null pointer is a consistent empty array; setting one without the
        // other leaves the native side reading a mismatched length.
        ColorAttachmentCount = 0;
        ColorAttachmentFormats = default;
        // Undefined is written out by name rather than left to a zeroed field, so the "no
        // attachment" meaning does not depend on the enum's numeric value.
        DepthAttachmentFormat = VkFormat.Undefined;
        StencilAttachmentFormat = VkFormat.Undefined;
        sType = VkStructureType.CustomResolveCreateInfoEXT;
    }
}
