/*
 * Wraps a native wheel object that extends the base wheel settings with longitudinal and lateral
 * friction values, holding only its pointer in a Handle. The friction getters and setters call
 * their own WheelSettingsTV entry points. Every inherited setting, serialization, RTTI and
 * reference-counting method reinterprets this struct as a WheelSettings through the implicit
 * conversion and forwards to it, so the same native pointer reaches the base entry points. Dispose
 * releases one reference, and conversion from a raw pointer wraps an address without touching its
 * count.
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
/// This version of the wheel adds friction and longitudinal/lateral slip to the wheel contact. It's a non-linear friction model that we've come up with ourselves.
/// </summary>
[NativeMarshalling(typeof(InteropHandleMarshaller<WheelSettingsTV, WheelSettingsTV.Handle>))]
[InteropHandle]
public readonly struct WheelSettingsTV : IDisposable, IInteropHandle<WheelSettingsTV.Handle, WheelSettingsTV>, INullable
{
   /// <summary>
   /// The result is built from the native create call's return value; no AddRef is issued on the
   /// managed side.
   /// </summary>
   public static WheelSettingsTV Create()
   {
      return Jolt.PInvoke.WheelSettingsTV_Create();
   }

   public RTTI GetRTTI()
   {
      // The RTTI comes from the native object behind the pointer, not from anything stored in this
      // struct.
      return ((WheelSettings)this).GetRTTI();
   }

   public Ptr CastTo(RTTI rtti)
   {
      // The returned Ptr is whatever the native cast yields for this pointer and the requested
      // type; nothing is checked on the managed side.
      return ((WheelSettings)this).CastTo(rtti);
   }

   public void SaveBinaryState(StreamOut stream)
   {
      ((WheelSettings)this).SaveBinaryState(stream);
   }

   public void RestoreBinaryState(StreamIn stream)
   {
      ((WheelSettings)this).RestoreBinaryState(stream);
   }

   /// <summary>
   /// Friction values are read from the native object on each call, so a value set through another
   /// copy of the same handle is seen here.
   /// </summary>
   public float GetLongitudinalFriction()
   {
      return Jolt.PInvoke.WheelSettingsTV_GetLongitudinalFriction(this);
   }

   public void SetLongitudinalFriction(float value)
   {
      Jolt.PInvoke.WheelSettingsTV_SetLongitudinalFriction(this, value);
   }

   public float GetLateralFriction()
   {
      return Jolt.PInvoke.WheelSettingsTV_GetLateralFriction(this);
   }

   public void SetLateralFriction(float value)
   {
      Jolt.PInvoke.WheelSettingsTV_SetLateralFriction(this, value);
   }

   public void AddRef()
   {
      ((WheelSettings)this).AddRef();
   }

   /// <summary>
   /// Release works on the same native count that GetRefCount reports, and copies of this struct
   /// share that count because they share the pointer.
   /// </summary>
   public void Release()
   {
      ((WheelSettings)this).Release();
   }

   public uint GetRefCount()
   {
      return ((WheelSettings)this).GetRefCount();
   }

   /// <summary>
   /// Unsafe.BitCast copies the bits of this struct into a WheelSettings. This works because both
   /// structs hold just one Handle wrapping an nint, so their sizes match and the pointer value
   /// carries over unchanged. Adding a field to either struct would make the sizes differ, and
   /// BitCast would then throw.
   /// </summary>
   public static implicit operator WheelSettings(WheelSettingsTV value) => Unsafe.BitCast<WheelSettingsTV, WheelSettings>(value);

   public void Dispose()
   {
      // A zero pointer, as in default(WheelSettingsTV), is skipped so that no native release is
      // attempted on it.
      if (this.IsNull())
         return;
      // Each Dispose drops one reference; because copies share the pointer, disposing two copies
      // releases twice.
      this.Release();
   }

   /// <summary>
   /// This and every inherited accessor below forwards through the WheelSettings view of the same
   /// pointer.
   /// </summary>
   public Numerics.float3 GetPosition()
   {
      return ((WheelSettings)this).GetPosition();
   }

   public void SetPosition(Numerics.float3 value)
   {
      ((WheelSettings)this).SetPosition(value);
   }

   public Numerics.float3 GetSuspensionForcePoint()
   {
      return ((WheelSettings)this).GetSuspensionForcePoint();
   }

   public void SetSuspensionForcePoint(Numerics.float3 value)
   {
      ((WheelSettings)this).SetSuspensionForcePoint(value);
   }

   public Numerics.float3 GetSuspensionDirection()
   {
      return ((WheelSettings)this).GetSuspensionDirection();
   }

   public void SetSuspensionDirection(Numerics.float3 value)
   {
      ((WheelSettings)this).SetSuspensionDirection(value);
   }

   public Numerics.float3 GetSteeringAxis()
   {
      return ((WheelSettings)this).GetSteeringAxis();
   }

   public void SetSteeringAxis(Numerics.float3 value)
   {
      ((WheelSettings)this).SetSteeringAxis(value);
   }

   public Numerics.float3 GetWheelUp()
   {
      return ((WheelSettings)this).GetWheelUp();
   }

   public void SetWheelUp(Numerics.float3 value)
   {
      ((WheelSettings)this).SetWheelUp(value);
   }

   public Numerics.float3 GetWheelForward()
   {
      return ((WheelSettings)this).GetWheelForward();
   }

   public void SetWheelForward(Numerics.float3 value)
   {
      ((WheelSettings)this).SetWheelForward(value);
   }

   public float GetSuspensionMinLength()
   {
      return ((WheelSettings)this).GetSuspensionMinLength();
   }

   public void SetSuspensionMinLength(float value)
   {
      ((WheelSettings)this).SetSuspensionMinLength(value);
   }

   public float GetSuspensionMaxLength()
   {
      return ((WheelSettings)this).GetSuspensionMaxLength();
   }

   public void SetSuspensionMaxLength(float value)
   {
      ((WheelSettings)this).SetSuspensionMaxLength(value);
   }

   public float GetSuspensionPreloadLength()
   {
      return ((WheelSettings)this).GetSuspensionPreloadLength();
   }

   public void SetSuspensionPreloadLength(float value)
   {
      ((WheelSettings)this).SetSuspensionPreloadLength(value);
   }

   public SpringSettings GetSuspensionSpring()
   {
      return ((WheelSettings)this).GetSuspensionSpring();
   }

   public void SetSuspensionSpring(SpringSettings value)
   {
      ((WheelSettings)this).SetSuspensionSpring(value);
   }

   public float GetRadius()
   {
      return ((WheelSettings)this).GetRadius();
   }

   public void SetRadius(float value)
   {
      ((WheelSettings)this).SetRadius(value);
   }

   public float GetWidth()
   {
      return ((WheelSettings)this).GetWidth();
   }

   public void SetWidth(float value)
   {
      ((WheelSettings)this).SetWidth(value);
   }

   public bool GetEnableSuspensionForcePoint()
   {
      return ((WheelSettings)this).GetEnableSuspensionForcePoint();
   }

   public void SetEnableSuspensionForcePoint(bool value)
   {
      ((WheelSettings)this).SetEnableSuspensionForcePoint(value);
   }

   /// <summary>
   /// Object initializers must set this value; a default instance leaves it at zero, which IsNull
   /// detects.
   /// </summary>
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
         // This produces text such as Handle { Value = 16 } for a pointer of 16. PrintMembers
         // always returns true, so the space before the closing brace is always added.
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

      public static bool operator ==(Handle left, Handle right) => left.Equals(right);

      public override int GetHashCode()
      {
         return EqualityComparer<nint>.Default.GetHashCode(this.Value);
      }

      public override bool Equals(object? obj)
      {
         return obj is Handle h && Equals(h);
      }

      /// <summary>
      /// Equality and hashing use only the pointer value, so two handles to the same native address
      /// compare equal however they were created.
      /// </summary>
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
   /// Wraps the address as it is, without AddRef, so the new value holds no extra reference; a null
   /// pointer gives a value for which IsNull is true.
   /// </summary>
   public static unsafe implicit operator WheelSettingsTV(void* ptr) => new() { Pointer = new Handle((nint)ptr) };
}
