/*
 * Holds one body's position, rotation, velocities and user data in a fixed 64-byte explicit
 * layout, with status bits in Flags.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct BodyState
{
    [FieldOffset(0)]
    public float3 Position;

    [FieldOffset(12)]
    public BodyStateFlags Flags;

    [FieldOffset(16)]
    public floatQuat Rotation;

    [FieldOffset(32)]
    public float3 LinearVelocity;

    [FieldOffset(44)]
    public float3 AngularVelocity;

    [FieldOffset(56)]
    public ulong UserData;

    /// <summary>
    /// IsValid tests only the Valid bit, so it is true whatever other bits Flags also carries.
    /// </summary>
    public readonly bool IsValid => (Flags & BodyStateFlags.Valid) != 0;

    public readonly bool IsActive => (Flags & BodyStateFlags.Active) != 0;
}
