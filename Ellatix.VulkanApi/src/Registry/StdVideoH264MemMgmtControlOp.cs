/*
 * End is 0; MaxEnum equals int.MaxValue.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264MemMgmtControlOp
{
    End = 0,
    MaxEnum = 0x7FFFFFFF
}
