using System;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A callback invoked to fill buffer data.
/// <para>
/// Requires the <a href="https://openal-soft.org/openal-extensions/SOFT_callback_buffer.txt">SOFT_callback_buffer</a> extension.
/// </para>
/// </summary>
/// <remarks>
/// The <paramref name="destination"/> parameter is raw (untyped) data to be filled. Because different buffer formats may have different byte sizes, the
/// returned value is the count of bytes written, not samples.
/// </remarks>
/// <param name="destination">The data to be filled. The length is the number of bytes requested by the mixer. Note that the returned number of bytes written
/// doesn't have to be block aligned, that is handled by the <see cref="Params.AlBufferi.UnpackBlockAlignment"/> parameter.</param>
/// <returns>The number of bytes written to the buffer. If less than the requested number of bytes is written, the buffer will pad the data layout with silence.</returns>
public delegate int AlBufferCallback(Span<byte> destination);
