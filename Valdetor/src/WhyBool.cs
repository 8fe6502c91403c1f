/*
 * Wraps a bool with a one-byte reason code and converts to and from plain bool. Comparing against
 * another WhyBool checks both value and reason, while comparing against a bool checks the value
 * only.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Valdetor;

[DebuggerDisplay("{value} (why: {why})")]
public struct WhyBool(bool val, byte y = 0) : IEquatable<WhyBool>, IEquatable<bool>
{
   public readonly bool value = val;
   public readonly byte why = y;

   public static implicit operator bool(WhyBool wb) => wb.value;

   /// <summary>
   /// A plain bool converts with reason 0.
   /// </summary>
   public static implicit operator WhyBool(bool b) => new WhyBool(val: b);

   public static bool operator ==(WhyBool a, WhyBool b) => a.Equals(b);
   public static bool operator !=(WhyBool a, WhyBool b) => !a.Equals(b);

   /// <summary>
   /// For example WhyBool.False(3) == false is true, but WhyBool.False(3) == WhyBool.False() is
   /// false because the reasons differ.
   /// </summary>
   public static bool operator ==(WhyBool a, bool b) => a.Equals(b);
   public static bool operator !=(WhyBool a, bool b) => !a.Equals(b);

   public static bool operator ==(bool a, WhyBool b) => b.Equals(a);
   public static bool operator !=(bool a, WhyBool b) => !b.Equals(a);

   public static WhyBool True(byte why = 0) => new(true, why);
   public static WhyBool False(byte why = 0) => new(false, why);
   public bool Equals(WhyBool other) => value == other.value && why == other.why;

   /// <summary>
   /// With strict false the reason is ignored; a call with one argument binds to the exact overload
   /// above, not to this one.
   /// </summary>
   public bool Equals(WhyBool other, bool strict = true)
   {
      if (!strict)
      {
         return value == other.value;
      }
      return value == other.value && why == other.why;
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public bool Equals(bool other) => value == other;
   /// <summary>
   /// Hashes both fields, matching the strict equality.
   /// </summary>
   public override int GetHashCode() => HashCode.Combine(value, why);
   public override bool Equals(object? obj)
   {
      if (obj is WhyBool wb)
      {
         return Equals(wb);
      }
      return false;
   }

   public override string ToString()
   {
      return $"{value} (why: {why})";
   }
}
