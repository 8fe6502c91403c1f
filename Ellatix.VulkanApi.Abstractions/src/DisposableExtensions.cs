/*
 * Disposes each element of a span, array or enumerable in order; an exception from one element
 * stops the loop and leaves the later elements undisposed.
 */
using System;
using System.Collections.Generic;

namespace Ellatix.VulkanApi.Abstractions
{
    public static class DisposableExtensions
    {
        public static void Dispose<T>(this Span<T> inObjects) where T : IDisposable
        {
            foreach (T item in inObjects)
            {
                item.Dispose();
            }
        }

        public static void Dispose<T>(this T[] inObjects) where T : IDisposable
        {
            foreach (T item in inObjects)
            {
                item.Dispose();
            }
        }

        /// <summary>
        /// The same loop for any IEnumerable, exposed under the name Destroy.
        /// </summary>
        public static void Destroy<T>(this IEnumerable<T> inObjects) where T : IDisposable
        {
            foreach (T item in inObjects)
            {
                item.Dispose();
            }
        }
    }
}
