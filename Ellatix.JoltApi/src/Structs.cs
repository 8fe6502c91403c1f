/*
 * Wraps native body-locking objects in pointer-sized handle structs so managed code can read body
 * data through native calls. The locking and no-lock interfaces convert to the base interface by
 * reinterpreting their single pointer field, and reuse its TryGetBody. Each one sends its batch
 * queries to its own native entry point. Every batch query pins the ID span and the output spans,
 * checks that each output has one slot per ID, and then passes raw pointers and element counts
 * across. A BodyLockRead is created from an interface and a body ID, checked for success before
 * its body is read, and disposed to destroy the native object.
 */
using Ellatix.Interop;
using System.Runtime.InteropServices;
using System;
using Ellatix.Numerics;
#pragma warning disable CS0649
#pragma warning disable SA1129
#pragma warning disable SA1629
#pragma warning disable SA1623
#pragma warning disable SA1121
namespace Ellatix.JoltApi;

/// <summary>
/// Base interface for locking bodies and reading their state
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockInterface, BodyLockInterface.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockInterface : IInteropHandle<BodyLockInterface.Handle, BodyLockInterface>, INullable
{
    /// <summary>
    /// Get body interface (non-locking), do not use unless you know what this means
    /// </summary>
    public Body TryGetBody(uint bodyID)
    {
        // Forwards this handle and the raw uint ID to native code with no managed checks. Whether
        // the ID is valid is decided only on the native side, and the call neither takes nor
        // releases a lock here.
        return Jolt.PInvoke.BodyLockInterface_TryGetBody(this, bodyID);
    }

    /// <summary>
    /// Grab the composed world transforms for a set of bodies.
    /// </summary>
    public unsafe void GetWorldTransforms(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float4x4> transforms)
    {
        // Pinning stops the managed buffers from moving while native code reads and writes through
        // the pointers. For an empty span the pinned pointer is null, and it is always sent
        // together with its length, which is then zero.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float4x4* transforms_arg0Ptr = transforms)
        {
            // The check runs after pinning but before the native call, so a short buffer throws
            // before anything is written. Example: 3 IDs with 2 transforms throws, and 3 IDs with
            // 5 transforms passes. A longer output span is allowed.
            if (transforms.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("transforms must hold at least one element per body ID.", nameof(transforms));
            }

            // The output span's full length is sent, not the ID count. With 3 IDs and 5 transforms
            // the native side receives 3 and 5. Both counts are widened from int to nuint, which
            // is safe because span lengths are never negative.
            Jolt.PInvoke.BodyLockInterface_GetWorldTransforms(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, transforms_arg0Ptr, (nuint)transforms.Length);
        }
    }

    /// <summary>
    /// Grab the world positions and rotations for a set of bodies.
    /// </summary>
    public unsafe void GetPositionsAndRotations(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> positions, global::System.Span<floatQuat> rotations)
    {
        // All three buffers stay pinned for the whole block. The ID span is only read, while
        // positions and rotations are output buffers filled per ID.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* positions_arg0Ptr = positions)
        fixed (floatQuat* rotations_arg0Ptr = rotations)
        {
            // Positions are checked first, so when both outputs are too short the exception names
            // positions. Example: 4 IDs with 4 positions and 3 rotations passes this check and
            // fails the next one.
            if (positions.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
            }

            // This is the second of two independent checks. Rotations must also reach the ID
            // count, whatever the size of positions.
            if (rotations.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
            }

            // Each output carries its own length, so positions and rotations may have different
            // sizes as long as both are at least the ID count.
            Jolt.PInvoke.BodyLockInterface_GetPositionsAndRotations(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, positions_arg0Ptr, (nuint)positions.Length, rotations_arg0Ptr, (nuint)rotations.Length);
        }
    }

    /// <summary>
    /// Grab the linear and angular velocities for a set of bodies.
    /// </summary>
    public unsafe void GetLinearAndAngularVelocities(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> linearVelocities, global::System.Span<float3> angularVelocities)
    {
        // Both velocity buffers have the same element type. Swapping the two arguments therefore
        // compiles, but it would swap which buffer receives linear and which receives angular
        // data.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* linearVelocities_arg0Ptr = linearVelocities)
        fixed (float3* angularVelocities_arg0Ptr = angularVelocities)
        {
            // Linear velocities are checked before angular ones. With 2 IDs, 1 linear slot and 0
            // angular slots, the exception names linearVelocities.
            if (linearVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("linearVelocities must hold at least one element per body ID.", nameof(linearVelocities));
            }

            if (angularVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("angularVelocities must hold at least one element per body ID.", nameof(angularVelocities));
            }

            // Each velocity span is passed with its own full length, so the native side sees the
            // capacity of each buffer separately.
            Jolt.PInvoke.BodyLockInterface_GetLinearAndAngularVelocities(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, linearVelocities_arg0Ptr, (nuint)linearVelocities.Length, angularVelocities_arg0Ptr, (nuint)angularVelocities.Length);
        }
    }

    /// <summary>
    /// Get complete state of multiple bodies at once. This avoids multiple virtual function calls (which cause
    /// a lot of indirections and prohibit inlining).
    /// </summary>
    public unsafe void GetBodyStates(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<BodyState> states)
    {
        // BodyState must be an unmanaged type to be pinned here. Its layout is what native code
        // writes into, one element per requested ID.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (BodyState* states_arg0Ptr = states)
        {
            // This is the one size rule for the combined query. Example: 10 IDs need at least 10
            // BodyState slots, and 12 slots also pass.
            if (states.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("states must hold at least one element per body ID.", nameof(states));
            }

            // A single native call fills all the states, instead of one call per body.
            Jolt.PInvoke.BodyLockInterface_GetBodyStates(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, states_arg0Ptr, (nuint)states.Length);
        }
    }

    /// <summary>
    /// This handle is the struct's only field. Because of that, the locking and no-lock variants
    /// can be reinterpreted as this type bit for bit. The required keyword forces construction
    /// through an object initializer, but default(BodyLockInterface) still holds a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero address means there is no native object. Both default instances and a null void*
    /// report true.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Lets a raw native pointer be assigned directly. The address is stored as it is, with no
    /// check and no cleanup attached.
    /// </summary>
    public static unsafe implicit operator BodyLockInterface(void* ptr) => new BodyLockInterface { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// Holds one IntPtr in sequential layout, so it has the size of a native pointer and its value
    /// can be passed by value across the boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        /// <summary>
        /// This is the only state in the handle. Because the outer Pointer property returns the
        /// Handle by value, the Value setter changes only the copy it is called on.
        /// </summary>
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        /// <summary>
        /// Builds record-style text. A handle holding address 16 prints as Handle { Value = 16 },
        /// with the number in decimal as IntPtr.ToString gives it.
        /// </summary>
        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            // PrintMembers always returns true, so a space is always added before the closing
            // brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        /// <summary>
        /// Equality is by address alone. Two handles are equal exactly when they hold the same
        /// pointer, whatever the native object contains.
        /// </summary>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            // Hashes the same pointer field that Equals compares, so equal handles always give
            // equal hashes.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            // A boxed value matches only another Handle of this same nested type. A handle from a
            // different wrapper type never equals this one, even when the address is the same.
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            // Compares the raw pointer values, so two zero handles are equal to each other.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }
}

/// <summary>
/// All calls to this class are protected by a lock
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockInterfaceLocking, BodyLockInterfaceLocking.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockInterfaceLocking : IInteropHandle<BodyLockInterfaceLocking.Handle, BodyLockInterfaceLocking>, INullable
{

    /// <summary>
    /// Unsafe.BitCast copies the bits unchanged and requires both types to be the same size. This
    /// holds because each struct contains only one pointer-sized Handle. The base interface it
    /// produces refers to the same native address.
    /// </summary>
    public static implicit operator BodyLockInterface(BodyLockInterfaceLocking value) => global::System.Runtime.CompilerServices.Unsafe.BitCast<BodyLockInterfaceLocking, BodyLockInterface>(value);

    /// <summary>
    /// Get body interface (non-locking), do not use unless you know what this means
    /// </summary>
    public Body TryGetBody(uint bodyID)
        => ((BodyLockInterface)this).TryGetBody(bodyID);

    /// <summary>
    /// Grab the composed world transforms for a set of bodies.
    /// </summary>
    public unsafe void GetWorldTransforms(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float4x4> transforms)
    {
        // The pinning and length checks match the base interface's GetWorldTransforms. Only the
        // native entry point differs.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float4x4* transforms_arg0Ptr = transforms)
        {
            // With 3 IDs and 2 transforms this throws before any native lock work is reached.
            if (transforms.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("transforms must hold at least one element per body ID.", nameof(transforms));
            }

            // Goes to the locking variant's own native entry point, not the base one, and sends
            // the output length at full size.
            Jolt.PInvoke.BodyLockInterfaceLocking_GetWorldTransforms(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, transforms_arg0Ptr, (nuint)transforms.Length);
        }
    }

    /// <summary>
    /// Grab the world positions and rotations for a set of bodies.
    /// </summary>
    public unsafe void GetPositionsAndRotations(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> positions, global::System.Span<floatQuat> rotations)
    {
        // All three buffers are pinned before either length check, exactly as in the base
        // interface.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* positions_arg0Ptr = positions)
        fixed (floatQuat* rotations_arg0Ptr = rotations)
        {
            // The check order matches the base interface, so the same too-short inputs name the
            // same parameter.
            if (positions.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
            }

            if (rotations.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
            }

            // Each output length is passed separately to the locking entry point.
            Jolt.PInvoke.BodyLockInterfaceLocking_GetPositionsAndRotations(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, positions_arg0Ptr, (nuint)positions.Length, rotations_arg0Ptr, (nuint)rotations.Length);
        }
    }

    /// <summary>
    /// Grab the linear and angular velocities for a set of bodies.
    /// </summary>
    public unsafe void GetLinearAndAngularVelocities(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> linearVelocities, global::System.Span<float3> angularVelocities)
    {
        // The two spans have the same element type, so argument order alone decides which buffer
        // receives linear data and which receives angular data.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* linearVelocities_arg0Ptr = linearVelocities)
        fixed (float3* angularVelocities_arg0Ptr = angularVelocities)
        {
            // Linear is checked before angular here as well.
            if (linearVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("linearVelocities must hold at least one element per body ID.", nameof(linearVelocities));
            }

            if (angularVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("angularVelocities must hold at least one element per body ID.", nameof(angularVelocities));
            }

            // Both velocity capacities travel with their pointers to the locking entry point.
            Jolt.PInvoke.BodyLockInterfaceLocking_GetLinearAndAngularVelocities(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, linearVelocities_arg0Ptr, (nuint)linearVelocities.Length, angularVelocities_arg0Ptr, (nuint)angularVelocities.Length);
        }
    }

    /// <summary>
    /// Get complete state of multiple bodies at once. This avoids multiple virtual function calls (which cause
    /// a lot of indirections and prohibit inlining).
    /// </summary>
    public unsafe void GetBodyStates(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<BodyState> states)
    {
        // BodyState buffers are pinned the same way as in the base interface.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (BodyState* states_arg0Ptr = states)
        {
            // At least one BodyState slot per ID is required. Extra slots are allowed.
            if (states.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("states must hold at least one element per body ID.", nameof(states));
            }

            // One locking native call fills every requested state.
            Jolt.PInvoke.BodyLockInterfaceLocking_GetBodyStates(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, states_arg0Ptr, (nuint)states.Length);
        }
    }

    /// <summary>
    /// As in the base interface, this is the only field. The BitCast conversion above depends on
    /// that to keep the two structs the same size.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero address means no native object, the same as for the base interface.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Stores the address unchanged. Nothing here checks that it points to a locking interface.
    /// </summary>
    public static unsafe implicit operator BodyLockInterfaceLocking(void* ptr) => new BodyLockInterfaceLocking { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// This Handle is a separate type from BodyLockInterface.Handle. Values of the two types are
    /// not interchangeable, even when their addresses match.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        /// <summary>
        /// Prints the same Handle { Value = n } text as the other handle types, so the text does
        /// not show which wrapper the handle belongs to.
        /// </summary>
        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            // Compares by raw address only.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }
}

/// <summary>
/// A non-locking interface can be used if it is guaranteed that there will be no simultaneous write access.
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockInterfaceNoLock, BodyLockInterfaceNoLock.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockInterfaceNoLock : IInteropHandle<BodyLockInterfaceNoLock.Handle, BodyLockInterfaceNoLock>, INullable
{

    /// <summary>
    /// Reinterprets the no-lock handle as the base interface with the same address. TryGetBody
    /// below goes through this cast, so it reaches the base interface's native TryGetBody.
    /// </summary>
    public static implicit operator BodyLockInterface(BodyLockInterfaceNoLock value) => global::System.Runtime.CompilerServices.Unsafe.BitCast<BodyLockInterfaceNoLock, BodyLockInterface>(value);

    /// <summary>
    /// Get body interface (non-locking), do not use unless you know what this means
    /// </summary>
    public Body TryGetBody(uint bodyID)
        => ((BodyLockInterface)this).TryGetBody(bodyID);

    /// <summary>
    /// Grab the composed world transforms for a set of bodies without locking them.
    /// </summary>
    public unsafe void GetWorldTransforms(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float4x4> transforms)
    {
        // Pinning and validation match the other two interfaces. What changes is only which native
        // entry point is called.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float4x4* transforms_arg0Ptr = transforms)
        {
            // Example: 0 IDs with an empty transforms span passes, and both null pointers are sent
            // with lengths of zero.
            if (transforms.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("transforms must hold at least one element per body ID.", nameof(transforms));
            }

            // Routed to the no-lock entry point with both lengths at full size.
            Jolt.PInvoke.BodyLockInterfaceNoLock_GetWorldTransforms(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, transforms_arg0Ptr, (nuint)transforms.Length);
        }
    }

    /// <summary>
    /// Grab the world positions and rotations for a set of bodies without locking them.
    /// </summary>
    public unsafe void GetPositionsAndRotations(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> positions, global::System.Span<floatQuat> rotations)
    {
        // All three spans are pinned before validation.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* positions_arg0Ptr = positions)
        fixed (floatQuat* rotations_arg0Ptr = rotations)
        {
            // As in the other interfaces, positions are checked before rotations.
            if (positions.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
            }

            if (rotations.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
            }

            // Goes to the no-lock entry point, passing each buffer's own capacity.
            Jolt.PInvoke.BodyLockInterfaceNoLock_GetPositionsAndRotations(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, positions_arg0Ptr, (nuint)positions.Length, rotations_arg0Ptr, (nuint)rotations.Length);
        }
    }

    /// <summary>
    /// Grab the linear and angular velocities for a set of bodies without locking them.
    /// </summary>
    public unsafe void GetLinearAndAngularVelocities(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<float3> linearVelocities, global::System.Span<float3> angularVelocities)
    {
        // Pinned the same way as the locking and base variants.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (float3* linearVelocities_arg0Ptr = linearVelocities)
        fixed (float3* angularVelocities_arg0Ptr = angularVelocities)
        {
            // Linear is checked first, then angular.
            if (linearVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("linearVelocities must hold at least one element per body ID.", nameof(linearVelocities));
            }

            if (angularVelocities.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("angularVelocities must hold at least one element per body ID.", nameof(angularVelocities));
            }

            // Goes to the no-lock entry point with both capacities.
            Jolt.PInvoke.BodyLockInterfaceNoLock_GetLinearAndAngularVelocities(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, linearVelocities_arg0Ptr, (nuint)linearVelocities.Length, angularVelocities_arg0Ptr, (nuint)angularVelocities.Length);
        }
    }

    /// <summary>
    /// Get complete state of multiple bodies at once. This avoids multiple virtual function calls (which cause
    /// a lot of indirections and prohibit inlining).
    /// </summary>
    public unsafe void GetBodyStates(global::System.ReadOnlySpan<uint> bodyIDs, global::System.Span<BodyState> states)
    {
        // BodyState outputs are pinned the same way as in the other interfaces.
        fixed (uint* bodyIDs_arg0Ptr = bodyIDs)
        fixed (BodyState* states_arg0Ptr = states)
        {
            // At least one slot per ID is required. Example: 5 IDs with 4 states throws.
            if (states.Length < bodyIDs.Length)
            {
                throw new global::System.ArgumentException("states must hold at least one element per body ID.", nameof(states));
            }

            // One no-lock native call fills all the states.
            Jolt.PInvoke.BodyLockInterfaceNoLock_GetBodyStates(this, bodyIDs_arg0Ptr, (nuint)bodyIDs.Length, states_arg0Ptr, (nuint)states.Length);
        }
    }

    /// <summary>
    /// This is the single pointer-sized field that lets the conversion to BodyLockInterface
    /// reinterpret the struct safely in size.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw address with no check of which native type it points to.
    /// </summary>
    public static unsafe implicit operator BodyLockInterfaceNoLock(void* ptr) => new BodyLockInterfaceNoLock { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// This Handle is separate from the base interface's Handle type, though both have the same
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            // Matches only boxed no-lock handles.
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }
}

/// <summary>
/// Simple utility class that can get read access to a set of bodies at once.
/// It will first lock all bodies at once using a mask to ensure that we lock the bodies in the right order.
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockMultiRead, BodyLockMultiRead.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockMultiRead : IInteropHandle<BodyLockMultiRead.Handle, BodyLockMultiRead>, INullable
{
    /// <summary>
    /// No methods are declared on this type. It carries only the native address, and a zero address
    /// means there is no object.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Stores a raw pointer unchanged. No lock is taken or released by this conversion.
    /// </summary>
    public static unsafe implicit operator BodyLockMultiRead(void* ptr) => new BodyLockMultiRead { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// Same single-IntPtr layout as the other handle types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            // Equal exactly when the two addresses match.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }

}

/// <summary>
/// Simple utility class that can get write access to a set of bodies at once.
/// It will first lock all bodies at once using a mask to ensure that we lock the bodies in the right order.
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockMultiWrite, BodyLockMultiWrite.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockMultiWrite : IInteropHandle<BodyLockMultiWrite.Handle, BodyLockMultiWrite>, INullable
{
    /// <summary>
    /// Like the read variant, this type declares no methods and carries only the native address.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Stores a raw pointer without taking a lock or ownership.
    /// </summary>
    public static unsafe implicit operator BodyLockMultiWrite(void* ptr) => new BodyLockMultiWrite { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// Same layout as the other handles, so the value is one pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            // Compares the raw addresses only.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }

}

/// <summary>
/// Utility class that can lock a body for read only access by itself.
/// Make sure the body still exists by locking the BodyLockInterface through the BodyManager::LockRead function and check if the returned BodyID is not invalid.
/// An existing body will not be destroyed as long as it is locked.
/// The lock will be released when the BodyLockRead goes out of scope.
/// </summary>
[InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(InteropHandleMarshaller<BodyLockRead, BodyLockRead.Handle>))]
[StructLayout(LayoutKind.Sequential)]
public readonly struct BodyLockRead : global::System.IDisposable, IInteropHandle<BodyLockRead.Handle, BodyLockRead>, INullable
{
    /// <summary>
    /// Lock a single body for reading
    /// </summary>
    public static BodyLockRead Create(BodyLockInterface lockInterface, uint bodyID)
    {
        // Builds the native lock from the interface's address and the body ID. The resulting
        // object stays alive until Dispose calls the native destroy.
        return Jolt.PInvoke.BodyLockRead_Create(lockInterface, bodyID);
    }

    /// <summary>
    /// Returns true if the lock succeeded, you can now access GetBody()
    /// </summary>
    public bool Succeeded()
    {
        // Casts the native result to bool. Call this before GetBody, because GetBody does no
        // managed check of its own.
        return (bool)Jolt.PInvoke.BodyLockRead_Succeeded(this);
    }

    /// <summary>
    /// Returns true if the lock succeeded and the body is part of the broad phase.
    /// </summary>
    public bool SucceededAndIsInBroadPhase()
    {
        // Returns both conditions as one native result, so callers that need a body in the broad
        // phase can make this single check instead of Succeeded.
        return (bool)Jolt.PInvoke.BodyLockRead_SucceededAndIsInBroadPhase(this);
    }

    /// <summary>
    /// Access the locked body
    /// </summary>
    public Body GetBody()
    {
        // Nothing on the managed side confirms the lock succeeded. Read the body only after a
        // success check returns true.
        return Jolt.PInvoke.BodyLockRead_GetBody(this);
    }

    /// <summary>
    /// Release the lock (if you didn't want it to go out of scope)
    /// </summary>
    public void ReleaseLock()
    {
        // This is a separate native call from Dispose. Releasing the lock does not destroy the
        // native object, so Dispose is still needed afterwards.
        Jolt.PInvoke.BodyLockRead_ReleaseLock(this);
    }

    /// <summary>
    /// Destroy the native lock object
    /// </summary>
    public void Dispose()
    {
        // Destroys the native object through this handle. The struct is copied by value, so every
        // copy holds the same address, and disposing one leaves the others referring to the
        // destroyed object. The handle is not zeroed, so IsNull still returns false afterwards.
        Jolt.PInvoke.BodyLockRead_Destroy(this);
    }

    /// <summary>
    /// This handle is the address used by every BodyLockRead call above. The required keyword does
    /// not stop default(BodyLockRead) from holding zero.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// This only tests for a zero address. It does not say whether the lock succeeded; use
    /// Succeeded for that.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw address. Dispose on the result calls the native destroy on whatever that address
    /// refers to.
    /// </summary>
    public static unsafe implicit operator BodyLockRead(void* ptr) => new BodyLockRead { Pointer = new Handle((global::System.IntPtr)ptr) };

    /// <summary>
    /// Holds one pointer, matching the native object's address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Handle : global::System.IEquatable<Handle>
    {
        private global::System.IntPtr pointer;

        public Handle(global::System.IntPtr Value)
        {
            pointer = Value;
        }
        public global::System.IntPtr Value
        {
            readonly get { return pointer; }
            set { pointer = value; }
        }

        /// <summary>
        /// Prints the address in decimal, for example Handle { Value = 16 }.
        /// </summary>
        public override readonly string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.GetHashCode(pointer);
        }

        public override readonly bool Equals(object obj)
        {
            // Matches only another boxed BodyLockRead handle.
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            // Two read locks are equal only when they wrap the same native object address.
            return global::System.Collections.Generic.EqualityComparer<global::System.IntPtr>.Default.Equals(pointer, other.pointer);
        }

        public readonly void Deconstruct(out global::System.IntPtr Value)
        {
            Value = this.Value;
        }
    }

}
