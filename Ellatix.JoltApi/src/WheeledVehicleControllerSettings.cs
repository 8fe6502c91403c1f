/*
 * Wraps a native wheeled-vehicle controller settings object by pointer and exposes its engine,
 * transmission, differential list and limited slip ratio through dedicated native calls.
 * Serialization, RTTI and reference counting are forwarded by reinterpreting the struct as
 * VehicleControllerSettings, which passes the same pointer to the base entry points. The
 * differential accessors move data across the boundary: the getter exposes native memory as a
 * Span, and the setter pins a managed span and passes its address and length.
 */
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Pointers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// The VehicleControllerSettings object constructs a controller for a VehicleConstraint
/// </summary>
[NativeMarshalling(typeof(InteropHandleMarshaller<WheeledVehicleControllerSettings, WheeledVehicleControllerSettings.Handle>))]
[InteropHandle]
public readonly struct WheeledVehicleControllerSettings : IDisposable, IInteropHandle<WheeledVehicleControllerSettings.Handle, WheeledVehicleControllerSettings>, INullable
{
   public static WheeledVehicleControllerSettings Create()
   {
      return Jolt.PInvoke.WheeledVehicleControllerSettings_Create();
   }

   public RTTI GetRTTI()
   {
      return ((VehicleControllerSettings)this).GetRTTI();
   }

   public Ptr CastTo(RTTI rtti)
   {
      return ((VehicleControllerSettings)this).CastTo(rtti);
   }

   public void SaveBinaryState(StreamOut stream)
   {
      ((VehicleControllerSettings)this).SaveBinaryState(stream);
   }

   public void RestoreBinaryState(StreamIn stream)
   {
      ((VehicleControllerSettings)this).RestoreBinaryState(stream);
   }

   /// <summary>
   /// Settings for the engine
   /// </summary>
   public VehicleEngineSettings GetEngine()
   {
      return Jolt.PInvoke.WheeledVehicleControllerSettings_GetEngine(this);
   }

   public void SetEngine(VehicleEngineSettings value)
   {
      Jolt.PInvoke.WheeledVehicleControllerSettings_SetEngine(this, value);
   }

   /// <summary>
   /// Transmission settings
   /// </summary>
   public VehicleTransmissionSettings GetTransmission()
   {
      return Jolt.PInvoke.WheeledVehicleControllerSettings_GetTransmission(this);
   }

   public void SetTransmission(VehicleTransmissionSettings value)
   {
      Jolt.PInvoke.WheeledVehicleControllerSettings_SetTransmission(this, value);
   }

   /// <summary>
   /// Differential settings
   /// </summary>
   [return: Fixed]
   public unsafe Span<VehicleDifferentialSettings> GetDifferentials()
   {
      // The native call fills in a pointer and a count that describe the differential array held
      // by this object.
      Jolt.PInvoke.WheeledVehicleControllerSettings_GetDifferentials(this, out var __result0__);

      // The Span wraps native memory without copying, so writes through it change the settings
      // object directly. A count of zero gives an empty span, and the checked cast throws
      // OverflowException if the count exceeds int.MaxValue.
      return new Span<VehicleDifferentialSettings>((VehicleDifferentialSettings*)__result0__.Data, checked((int)__result0__.Count));
   }

   public unsafe void SetDifferentials(ReadOnlySpan<VehicleDifferentialSettings> value)
   {
      // Pinning keeps a managed backing array from moving during the call. For an empty span the
      // pinnable reference is a null reference, so the pointer passed is null with a length of
      // zero.
      fixed (VehicleDifferentialSettings* ptr0__ = &value.GetPinnableReference())
      {

         // The length is widened to nuint to match the native count parameter; the pointer is only
         // valid inside this fixed block.
         Jolt.PInvoke.WheeledVehicleControllerSettings_SetDifferentials(this, ptr0__, (nuint)value.Length);
      }
   }

   /// <summary>
   /// Limited slip ratio between the differentials.
   /// </summary>
   public float GetDifferentialLimitedSlipRatio()
   {
      return Jolt.PInvoke.WheeledVehicleControllerSettings_GetDifferentialLimitedSlipRatio(this);
   }

   public void SetDifferentialLimitedSlipRatio(float value)
   {
      Jolt.PInvoke.WheeledVehicleControllerSettings_SetDifferentialLimitedSlipRatio(this, value);
   }

   public void AddRef()
   {
      ((VehicleControllerSettings)this).AddRef();
   }

   public void Release()
   {
      ((VehicleControllerSettings)this).Release();
   }

   public uint GetRefCount()
   {
      return ((VehicleControllerSettings)this).GetRefCount();
   }

   /// <summary>
   /// BitCast relies on both structs holding only one Handle over an nint, so the pointer value is
   /// reused unchanged for the base calls; a size mismatch would make it throw.
   /// </summary>
   public static implicit operator VehicleControllerSettings(WheeledVehicleControllerSettings value) => Unsafe.BitCast<WheeledVehicleControllerSettings, VehicleControllerSettings>(value);

   public void Dispose()
   {
      // A zero pointer, as in default(WheeledVehicleControllerSettings), returns here without
      // calling Release.
      if (this.IsNull())
         return;
      // Each Dispose drops one native reference, and copies sharing the pointer each release
      // separately.
      this.Release();
   }

   public required Handle Pointer { get; init; }

   public bool IsNull() => Pointer.Value == 0;

   public struct Handle : IEquatable<Handle>
   {
      public Handle(nint Value)
      {
         this.Value = Value;
      }

      public nint Value { get; set; }

      public override string ToString()
      {
         var builder = new System.Text.StringBuilder();
         builder.Append(nameof(Handle));
         builder.Append(" { ");
         if (PrintMembers(builder))
            builder.Append(' ');
         builder.Append('}');
         return builder.ToString();
      }

      private readonly bool PrintMembers(System.Text.StringBuilder builder)
      {
         builder.Append(nameof(Value));
         builder.Append(" = ");
         builder.Append(this.Value.ToString());
         return true;
      }

      public static bool operator !=(Handle left, Handle right) => !(left == right);

      /// <summary>
      /// Handles are compared by pointer value only, so two wrappers of the same native object are
      /// equal.
      /// </summary>
      public static bool operator ==(Handle left, Handle right) => left.Equals(right);

      public override int GetHashCode()
      {
         return EqualityComparer<nint>.Default.GetHashCode(this.Value);
      }

      public override bool Equals(object? obj)
      {
         return obj is Handle h && Equals(h);
      }

      public bool Equals(Handle other)
      {
         return EqualityComparer<nint>.Default.Equals(this.Value, other.Value);
      }

      public void Deconstruct(out nint Value)
      {
         Value = this.Value;
      }
   }

   /// <summary>
   /// Wraps the raw address without calling AddRef, so the wrapper does not add a reference of its
   /// own.
   /// </summary>
   public static unsafe implicit operator WheeledVehicleControllerSettings(void* ptr) => new() { Pointer = new Handle((nint)ptr) };
}
