/*
 * Three vertices laid out at a 16-byte stride (offsets 0, 16 and 32), filling exactly 48 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct TriangleConvexSupport
{
   [FieldOffset(0)]
   public float3 V1;

   [FieldOffset(16)]
   public float3 V2;

   [FieldOffset(32)]
   public float3 V3;
}
