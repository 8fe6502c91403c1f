using Ellatix.Interop;
using Ellatix.Pointers;
using Ellatix.Strings;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::Factory' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Factory, Factory.Handle>))]
public readonly struct Factory : IDisposable, IInteropHandle<Factory.Handle, Factory>, INullable
{
    /// <summary>
    /// Create a new instance of a <see cref="Factory" />.
    /// </summary>
    public static Factory Create() => Jolt.PInvoke.Factory_Create();

    /// <summary>
    /// Create an object instance by name
    /// </summary>
    public Ellatix.Pointers.Ptr CreateObject(RefString8 name)
    {
        // The fixed block pins the name's bytes so the garbage collector cannot move them while
        // the native side reads the pointer; the pointer is only valid inside this block.
        unsafe
        {
            // Takes the address of the first byte; the native call receives no length, so it
            // relies on how the string data ends rather than on a count passed here.
            fixed (byte* namePtr = &name.GetPinnableReference())
            {
                // The pointer returned by the native call is passed back unchanged; a failed
                // lookup is not turned into an exception here.
                return Jolt.PInvoke.Factory_CreateObject(this, namePtr);
            }
        }
    }

    /// <summary>
    /// Find runtime type information by name
    /// </summary>
    public RTTI Find(RefString8 name)
    {
        // The name is pinned only for the duration of the native call; the returned RTTI does not
        // keep the pinned bytes alive.
        unsafe
        {
            // Same pinning rule as in CreateObject, so the native lookup never sees a moved
            // buffer.
            fixed (byte* namePtr = &name.GetPinnableReference())
            {
                // Whatever the native lookup returns is passed through, including a null handle
                // when nothing matches.
                return Jolt.PInvoke.Factory_Find(this, namePtr);
            }
        }
    }

    /// <summary>
    /// Find runtime type information by hash
    /// </summary>
    public RTTI Find(uint hash) => Jolt.PInvoke.Factory_Find_2(this, hash);

    /// <summary>
    /// Register an object with the factory
    /// </summary>
    public bool Register(RTTI rtti) => (bool)Jolt.PInvoke.Factory_Register(this, rtti);

    /// <summary>
    /// Register a list of objects with the factory
    /// </summary>
    public unsafe bool Register(Ellatix.Pointers.Ptr<RTTI> rTTIs, uint number) => (bool)Jolt.PInvoke.Factory_Register_2(this, (RTTI*)rTTIs, number);

    /// <summary>
    /// Unregister all types
    /// </summary>
    public void Clear() => Jolt.PInvoke.Factory_Clear(this);

    /// <inheritdoc cref="Jolt.PInvoke.Factory_GetAllClasses" />
    public NativeArray<RTTI> GetAllClasses() => new(Jolt.PInvoke.Factory_GetAllClasses(this));

    /// <summary>
    /// Getter and setter stay internal so outside code goes through the Instance property or
    /// DestroyInstance.
    /// </summary>
    internal static Factory GetInstance() => Jolt.PInvoke.Factory_GetInstance();
    internal static void SetInstance(Factory value) => Jolt.PInvoke.Factory_SetInstance(value);
    /// <summary>
    /// Assigning here only replaces the stored handle; the previously stored factory is not
    /// disposed by this setter.
    /// </summary>
    public static Factory Instance { get => GetInstance(); set => SetInstance(value); }
    /// <summary>
    /// Order matters: dispose first, then clear the stored handle, so the instance slot never
    /// points at freed native memory.
    /// </summary>
    public static void DestroyInstance()
    {
        Factory instance = GetInstance();
        // A null handle is skipped so calling DestroyInstance twice, or before any instance was
        // set, never destroys a null pointer.
        if (!instance.IsNull())
        {
            instance.Dispose();
        }
        // Reset runs even when nothing was disposed, leaving Instance null on every path.
        SetInstance(default);
    }

    /// <inheritdoc cref="Jolt.PInvoke.Factory_Destroy" />
    public void Dispose() => Jolt.PInvoke.Factory_Destroy(this);

    /// <summary>
    /// Handle to a native 'JPH::Factory *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::Factory *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw pointer without checking it; a null pointer yields a handle whose IsNull returns
    /// true.
    /// </summary>
    public static unsafe implicit operator Factory(void* ptr) => new() { Pointer = new((nint)ptr) };
}
