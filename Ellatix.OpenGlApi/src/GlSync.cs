/*
 * Carries an opaque native sync pointer that only this assembly can read.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

public unsafe struct GlSync(void* ptr)
{
    internal void* Pointer = ptr;
}
