/*
 * Same layout with 64 slots: Size at 0, padding to 16, then 16 + 64×16 = 1040 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.JoltApi;

[StructLayout(LayoutKind.Explicit, Size = 1040)]
public struct StaticArrayVec3_64
{
   [FieldOffset(0)]
   public uint Size;

   /// <summary> 64 Vec3 = 1024 bytes </summary>
   [FieldOffset(16)]
   public float4_64 Elements;
}
