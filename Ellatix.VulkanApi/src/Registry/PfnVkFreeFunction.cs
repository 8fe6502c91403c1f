/*
 * Wraps the unmanaged Cdecl free callback pointer, which takes two void* and returns nothing.
 */
namespace Ellatix.VulkanApi;

public readonly struct PfnVkFreeFunction
{
    public readonly unsafe delegate* unmanaged[Cdecl]<void*, void*, void> Invoke;
    public unsafe PfnVkFreeFunction(delegate* unmanaged[Cdecl]<void*, void*, void> handle) { Invoke = handle; }
    /// <summary>
    /// The cast reinterprets the pointer and does not check its signature.
    /// </summary>
    public static unsafe explicit operator PfnVkFreeFunction(PfnVkVoidFunction func) => new PfnVkFreeFunction((delegate* unmanaged[Cdecl]<void*, void*, void>) func.Invoke);
}
