/*
 * Extension helpers for casting a value, one giving null on mismatch and one throwing.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
namespace Valdetor;

public static class CastExtensions
{
    public static T As<T>(this object o) where T : class => o as T;
    /// <summary>
    /// A non-null o that is not a T throws InvalidCastException.
    /// </summary>
    public static T Cast<Tsrc,T>(this Tsrc o) where T : Tsrc => (T)o;
}
