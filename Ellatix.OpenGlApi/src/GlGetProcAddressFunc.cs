namespace Ellatix.OpenGlApi;

/// <summary>
/// Returns the address of the GL entry point named by the null-terminated ASCII string, or 0.
/// </summary>
public unsafe delegate nint GlGetProcAddressFunc(byte* name);
