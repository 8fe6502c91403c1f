/*
 * Size sits at offset 0 and elements at 16, so bytes 4–15 are padding; 16 + 32×16 gives the
 * declared 528 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.JoltApi;

[StructLayout(LayoutKind.Explicit, Size = 528)]
public struct StaticArrayVec3_32
{
   [FieldOffset(0)]
   public uint Size;

   /// <summary> 32 Vec3 = 512 bytes </summary>
   [FieldOffset(16)]
   public float4_32 Elements;
}
