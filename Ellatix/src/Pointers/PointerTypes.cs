/*
 * Wraps raw pointers in small value types so addresses can be passed, offset, compared and viewed
 * as spans. Ptr holds an untyped address, Ptr<T> holds a typed one, and PtrPtr and PtrPtr<T>
 * address arrays of pointers. Each wrapper converts implicitly to and from its raw pointer type
 * and explicitly to and from nint. The extension methods take the address of a span's first
 * element through Unsafe.AsPointer, which does not pin, so a span over managed memory must stay
 * fixed for as long as the pointer is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Pointers.Extensions;
using CommunityToolkit.HighPerformance;
using MemoryMarshal = System.Runtime.InteropServices.MemoryMarshal;

// ReSharper disable TypeParameterCanBeVariant
// ReSharper disable PossiblyImpureMethodCallOnReadonlyVariable

namespace Ellatix.Pointers
{
    /// <summary>
    /// An untyped address, so offsets on it are counted in bytes.
    /// </summary>
    public readonly unsafe struct Ptr(void* pointer)
        : INullable
            , IEquatable<Ptr>
    {
        public void* Pointer
            => pointer;

        /// <summary>
        /// Adds a byte count through ByteSize's byte* operator. For example, an offset of 16 moves
        /// the address 16 bytes.
        /// </summary>
        public Ptr Offset(ByteSize byteOffset)
            => new((byte*)Pointer + byteOffset);

        /// <summary>
        /// Views length elements of TValueType starting at the address. Span's pointer constructor
        /// throws for a negative length or for element types that contain references.
        /// </summary>
        [return: Fixed]
        public Span<TValueType> AsSpan<TValueType>(ElementCount length)
            => new Span<TValueType>(Pointer, length);

        /// <summary>
        /// Reinterprets the same address as another type without checking the memory.
        /// </summary>
        public Ptr<TCastType> Cast<TCastType>()
            where TCastType : unmanaged
            => new((TCastType*)Pointer);

        #region INullable

        public bool IsNull()
            => Pointer == null;

        #endregion

        #region Casts

        public static implicit operator Ptr(void* pointer)
            => new(pointer);

        public static implicit operator void*(Ptr ptr)
            => ptr.Pointer;

        public static explicit operator Ptr(nint ptr)
            => new((void*)ptr);

        public static explicit operator nint(Ptr ptr)
            => (nint)ptr.Pointer;

        #endregion

        #region Equality

        /// <summary>
        /// Equality and hashing depend only on the address.
        /// </summary>
        public bool Equals(Ptr other)
            => Pointer == other.Pointer;

        public override bool Equals(object? obj)
            => obj is Ptr other && Equals(other);

        public override int GetHashCode()
            => ((nint)Pointer).GetHashCode();

        public static bool operator ==(Ptr left, Ptr right)
            => left.Equals(right);

        public static bool operator !=(Ptr left, Ptr right)
            => !left.Equals(right);

        #endregion
    }

    /// <summary>
    /// A typed address, so arithmetic on it moves in whole elements.
    /// </summary>
    public readonly unsafe struct Ptr<TValueType>(TValueType* pointer) : INullable
        where TValueType : unmanaged
    {
        public TValueType* Pointer
            => pointer;

        /// <summary>
        /// The pointed-to value, read and written in place. A null pointer faults on use.
        /// </summary>
        public ref TValueType Value
            => ref *Pointer;

        /// <summary>
        /// Moves by count elements. For a 4-byte T, an offset of 3 advances 12 bytes.
        /// </summary>
        public Ptr<TValueType> Offset(ElementCount count)
            => new(Pointer + count);

        [return: Fixed]
        public Span<TValueType> AsSpan(ElementCount length)
            => new(Pointer, length);

        /// <summary>
        /// Drops the element type and keeps the same address.
        /// </summary>
        public Ptr AsPtr()
            => new(Pointer);

        public Ptr<TCastType> Cast<TCastType>()
            where TCastType : unmanaged
            => new((TCastType*)Pointer);

        #region INullable

        public bool IsNull()
            => Pointer == null;

        #endregion

        #region Casts

        public static implicit operator Ptr(Ptr<TValueType> ptr)
            => ptr.AsPtr();

        public static implicit operator Ptr<TValueType>(TValueType* pointer)
            => new(pointer);

        public static implicit operator TValueType*(Ptr<TValueType> ptr)
            => ptr.Pointer;

        public static implicit operator void*(Ptr<TValueType> ptr)
            => ptr.Pointer;

        /// <summary>
        /// Converting from a span takes the address of element 0 without pinning it.
        /// </summary>
        public static implicit operator Ptr<TValueType>([Fixed] ReadOnlySpan<TValueType> span)
            => span.AsPtr();

        public static implicit operator Ptr<TValueType>([Fixed] Span<TValueType> span)
            => span.AsPtr();

        /// <summary>
        /// The nint conversions are explicit because any integer is accepted as an address.
        /// </summary>
        public static explicit operator Ptr<TValueType>(nint ptr)
            => new((TValueType*)ptr);

        public static explicit operator nint(Ptr<TValueType> ptr)
            => (nint)ptr.Pointer;

        #endregion
    }

    /// <summary>
    /// The address of an array of untyped pointers.
    /// </summary>
    public readonly unsafe struct PtrPtr(void** pointerPointer) : INullable
    {
        public void** Pointer
            => pointerPointer;

        /// <summary>
        /// Reinterprets the pointer array as Ptr values. This works because Ptr holds only a void*
        /// and so has the same size.
        /// </summary>
        [return: Fixed]
        public Span<Ptr> AsSpan(ElementCount length)
            => new(Pointer, length);

        /// <summary>
        /// The same view typed as Ptr&lt;T&gt;, which also holds a single pointer.
        /// </summary>
        public Span<Ptr<T>> AsSpan<T>(ElementCount length)
            where T : unmanaged
            => new(Pointer, length);

        #region INullable

        public bool IsNull()
            => Pointer == null;

        #endregion

        /// <summary>
        /// Reads or writes the slot at index with no bounds check. The setter stores only the
        /// wrapped address.
        /// </summary>
        public Ptr this[int index]
        {
            get => Pointer[index];
            set => Pointer[index] = value.Pointer;
        }

        #region Casts

        public static implicit operator PtrPtr(void** address)
            => new(address);

        public static implicit operator void**(PtrPtr ptr)
            => ptr.Pointer;

        public static explicit operator PtrPtr(nint ptr)
            => new((void**)ptr);

        public static explicit operator nint(PtrPtr ptr)
            => (nint)ptr.Pointer;

        #endregion
    }

    /// <summary>
    /// Typed form of PtrPtr whose slots are read and written as Ptr&lt;TValueType&gt;, also with no
    /// bounds check.
    /// </summary>
    public readonly unsafe struct PtrPtr<TValueType>(TValueType** address) : INullable
        where TValueType : unmanaged
    {
        public TValueType** Pointer
            => address;

        public Span<Ptr<TValueType>> AsSpan(ElementCount length)
            => new(Pointer, length);

        #region INullable

        public bool IsNull()
            => Pointer == null;

        #endregion

        public Ptr<TValueType> this[int index]
        {
            get => Pointer[index];
            set => Pointer[index] = value.Pointer;
        }

        #region Casts

        public static implicit operator PtrPtr<TValueType>(TValueType** address)
            => new(address);

        public static implicit operator void**(PtrPtr<TValueType> ptr)
            => (void**)ptr.Pointer;

        public static implicit operator TValueType**(PtrPtr<TValueType> ptr)
            => ptr.Pointer;

        public static explicit operator PtrPtr<TValueType>(nint ptr)
            => new((TValueType**)ptr);

        public static explicit operator nint(PtrPtr<TValueType> ptr)
            => (nint)ptr.Pointer;

        #endregion
    }
}

namespace Ellatix.Pointers.Extensions
{
    /// <summary>
    /// Span-to-pointer helpers that the Ptr&lt;T&gt; span conversions call.
    /// </summary>
    public static class PointerExtensions
    {
        /// <summary>
        /// Returns the address of the first element. For an empty span this is where element 0
        /// would be, and it must not be read.
        /// </summary>
        public static unsafe T* AsPointer<T>(this Span<T> span)
            where T : unmanaged
            => (T*)Unsafe.AsPointer(ref MemoryMarshal.GetReference(span));

        /// <summary>
        /// Address of the element at index, without a bounds check.
        /// </summary>
        public static unsafe T* AsPointer<T>(this Span<T> span, int index)
            where T : unmanaged
            => (T*)Unsafe.AsPointer(ref Unsafe.Add(ref MemoryMarshal.GetReference(span), index));

        public static unsafe T* AsPointer<T>(this ReadOnlySpan<T> span)
            where T : unmanaged
            => (T*)Unsafe.AsPointer(ref MemoryMarshal.GetReference(span));

        /// <summary>
        /// The same address, wrapped as Ptr&lt;T&gt; through the implicit T* conversion.
        /// </summary>
        public static unsafe Ptr<T> AsPtr<T>(this Span<T> span)
            where T : unmanaged
            => (T*)Unsafe.AsPointer(ref MemoryMarshal.GetReference(span));

        public static unsafe Ptr<T> AsPtr<T>([Fixed] this ReadOnlySpan<T> span)
            where T : unmanaged
            => (T*)Unsafe.AsPointer(ref MemoryMarshal.GetReference(span));
    }
}
