using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
[SkipLocalsInit, UnsafeValueType]
public partial struct StdVideoDecodeH264ReferenceInfo
{
	/// <summary>
	/// The flags take 4 bytes, FrameNum and Reserved take 2 bytes each, and PicOrderCnt starts at 8
	/// and fills out the 16 bytes.
	/// </summary>
	[FieldOffset(0x0)] public StdVideoDecodeH264ReferenceInfoFlags Flags;
	/// <summary>
	///  Slice header syntax element or derived value.
	/// </summary>
	[FieldOffset(0x4)] public ushort FrameNum;
	/// <summary>
	///  This member is reserved and should not be used in any way.
	/// </summary>
	[FieldOffset(0x6)] public ushort Reserved;
	/// <summary>
	///  The top-field and bottom-field order count values (each computed as the sum of frame order count and syntax element delta per &lt;a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#H264spec" target="_blank"&gt;ITU-T Specification H.264&lt;/a&gt; (2003+Cor.3(01/2005)), equations (8-1) to (8-1421))
	/// </summary>
	[FieldOffset(0x8)] public int2 PicOrderCnt;
}
