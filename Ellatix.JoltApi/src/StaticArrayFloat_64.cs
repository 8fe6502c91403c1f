/*
 * Explicit 260-byte layout: uint Size at offset 0, then 64 floats (256 bytes) at offset 4, so 4 +
 * 256 = 260.
 */
using System.Runtime.InteropServices;

namespace Ellatix.JoltApi;

[StructLayout(LayoutKind.Explicit, Size = 260)]
public struct StaticArrayFloat_64
{
   [FieldOffset(0)]
   public uint Size;

   /// <summary> 64 floats = 256 bytes </summary>
   [FieldOffset(4)]
   public float_64 Elements;
}
