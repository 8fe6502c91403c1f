using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using CommunityToolkit.HighPerformance.Helpers;

namespace Ellatix;

public interface INullable
{
        /// <summary>
        /// A method rather than a property, so implementations may compute it on each call.
        /// </summary>
        bool IsNull();
}

public interface ISpanLike : INullable
{
        Ptr Ptr { get; }
        ElementCount Length { get; }
        /// <summary>
        /// The byte distance between items. The AsSpan&lt;T&gt; notes describe what happens when it
        /// differs from the size of T.
        /// </summary>
        ByteSize Stride { get; }
        bool IsEmpty { get; }

        /// <summary>
        /// Obtains a <see cref="Span{T}"/> instance from the current items (dynamically reinterpreting the underlying data).<br />
        /// NOTE: Ensure that the source items in the memory represent an actual array of <typeparamref name="T"/> instances,
        /// otherwise that might cause the buffers to not be read correctly (they would/could be read as padded buffers).
        /// </summary>
        /// <typeparam name="T">The type of values to reinterpret the current items as.</typeparam>
        /// <returns>A <see cref="Span{T}"/> instance representing the target items (not resized by the pointer instance).</returns>
        /// <exception cref="OverflowException">Thrown when the target type <typeparamref name="T"/> is not fully contained in the stride <typeparamref name="T"/> (<typeparamref name="T"/> too big).</exception>
        Span<T> AsSpan<T>() where T : unmanaged;
}

public interface ISpanLike<T> : ISpanLike
        where T : unmanaged
{
        /// <summary>
        /// This hides the untyped Ptr. Which one a caller gets depends on the static type it uses.
        /// </summary>
        new Ptr<T> Ptr { get; }

        /// <summary>
        /// Raw <see cref="Span{T}"/> representation of the given chunk.
        /// </summary>
        new Span<T> AsSpan();
}
