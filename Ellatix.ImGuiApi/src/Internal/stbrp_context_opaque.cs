/*
 * Reserves 80 raw bytes, matching the declared struct size, with no typed fields.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 20)]
public unsafe struct stbrp_context_opaque
{
    [FieldOffset(0)] public fixed byte data[80];
};
