using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH265ReferenceInfo
{
	/// <summary>
	/// The flags take offsets 0 to 3, and the signed 4-byte order count follows at 4, which gives
	/// the 8-byte size.
	/// </summary>
	[FieldOffset(0x0)] public StdVideoDecodeH265ReferenceInfoFlags Flags;
	/// <summary>
	///  Slice header syntax element or value derived from sum of frame order count and syntax element delta per &lt;a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#ITU-T-H265" target="_blank"&gt;ITU-T Specification H.265&lt;/a&gt; (04/2017), equations (8-1) to (8-5),etc.
	/// </summary>
	[FieldOffset(0x4)] public int PicOrderCntVal;
}
