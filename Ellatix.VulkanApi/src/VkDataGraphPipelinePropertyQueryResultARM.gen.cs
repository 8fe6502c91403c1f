namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure defining data graph pipeline property results
/// </summary>
/// <remarks>
/// <para><b>Valid Usage (Implicit)</b>
/// <ul>
/// <li>The <c>VkStructureType</c> value of each struct in the <c>pNext</c> chain <b>must</b> be unique.</li>
/// </ul></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkDataGraphPipelinePropertyQueryResultARM
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void /*opt*/* Next;

    /// <summary>
    /// Property selects which pipeline property is being queried. The constructor starts it at
    /// CreationLogARM, so a query that needs another property must set this field.
    /// </summary>
    [FieldOffset(16)]
    public VkDataGraphPipelinePropertyARM Property;

    [FieldOffset(20)]
    public Bool32 IsText;

    /// <summary>
    /// DataSize and Data form a caller-owned byte buffer. They start at zero and null, and the
    /// buffer must be at least DataSize bytes whenever Data is set.
    /// </summary>
    [FieldOffset(24)]
    public nuint DataSize;

    [FieldOffset(32)]
    public unsafe void* Data;

    /// <summary>
    /// IsText is a four-byte Bool32 sitting between Property and DataSize, so DataSize is already
    /// pointer-aligned at 24 without extra padding.
    /// </summary>
    public unsafe VkDataGraphPipelinePropertyQueryResultARM()
    {
        Next = default;
        Property = VkDataGraphPipelinePropertyARM.CreationLogARM;
        IsText = default;
        DataSize = 0;
        Data = default;
        sType = VkStructureType.DataGraphPipelinePropertyQueryResultARM;
    }
}
