namespace Ellatix.OpenAlApi;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using Ellatix.Strings;

/// <summary>
/// Wrapper to have a string utils class that is compatible with native strings and doesn't allocate too much.
/// </summary>
internal static class StringUtils
{
   /// <summary>
   /// Decodes a null-terminated Utf8 string ptr to a string.
   /// </summary>
   /// <param name="p">The string ptr.</param>
   /// <returns>The decoded string.</returns>
   internal static unsafe string? Utf8ToString(byte* p)
   {
      return p is null ? null : Utf8.GetString(p);
   }

   /// <summary>
   /// Decodes a null-terminated list of null-terminated Utf8 strings into a string array.
   /// </summary>
   /// <param name="p">The strings ptr.</param>
   /// <returns>The decoded string array.</returns>
   internal static unsafe string[] Utf8ListToStrings(byte* p)
   {
      if (p is null) return Array.Empty<string>();
      List<string> strings = new List<string>();
      // The list ends at an empty string, which is a double null terminator.
      while (*p != 0)
      {
         ReadOnlySpan<byte> utf = Utf8.GetNullTerminatedSpan(p);
         strings.Add(Utf8.GetString(utf));
         // The pointer skips the string bytes plus the terminator.
         p += utf.Length + 1;
      }

      return strings.ToArray();
   }
}
