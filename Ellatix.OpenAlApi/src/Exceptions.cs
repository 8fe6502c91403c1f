namespace Ellatix.OpenAlApi;

using System;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Raised when an OpenAL context (AL) command reports an error.
/// </summary>
public sealed class AlException : Exception
{
   /// <summary>
   /// The OpenAL error.
   /// </summary>
   public AlError Error { get; }

   public AlException(AlError error, string message) : base(message) => Error = error;
}

/// <summary>
/// Raised when an OpenAL device (ALC) command reports an error.
/// </summary>
public sealed class AlcException : Exception
{
   /// <summary>
   /// The OpenAL context error.
   /// </summary>
   public AlcError Error { get; }

   public AlcException(AlcError error, string message) : base(message) => Error = error;
}

/// <summary>
/// Raised when the extension an optional feature requires is not available, and thus the function is unavailable.
/// </summary>
public sealed class AlExtensionException : Exception
{
   public AlExtensionException(string fn)
      : base("OpenAL extension entry point '" + fn + "' is not available.")
   {
   }

   public AlExtensionException(string fn, string extension)
      : base($"OpenAL extension entry point '{fn}' ({extension}) is not available in the loaded library.")
   {
   }

   /// <summary>
   /// DoesNotReturn lets callers' flow analysis treat the code after this call as unreachable.
   /// </summary>
   [DoesNotReturn]
   internal static void ThrowMissing(string fn, string extension) => throw new AlExtensionException(fn, extension);
}
