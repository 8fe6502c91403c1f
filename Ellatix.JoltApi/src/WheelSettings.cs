using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Class that contains static information of a vehicle wheel (does not change over time).
/// </summary>
[NativeMarshalling(typeof(InteropHandleMarshaller<WheelSettings, WheelSettings.Handle>))]
[InteropHandle]
public readonly struct WheelSettings : IDisposable, IInteropHandle<WheelSettings.Handle, WheelSettings>, INullable
{
   public static WheelSettings Create()
   {
      // The caller holds the initial reference and must balance it with Release or Dispose.
      return Jolt.PInvoke.WheelSettings_Create();
   }

   public RTTI GetRTTI()
   {
      return Jolt.PInvoke.WheelSettings_GetRTTI(this);
   }

   public unsafe Ptr CastTo(RTTI rtti)
   {
      // The native cast result is wrapped as Ptr; whether it is null for an unrelated RTTI depends
      // on the native side.
      return (Ptr)Jolt.PInvoke.WheelSettings_CastTo(this, rtti);
   }

   public void SaveBinaryState(StreamOut stream)
   {
      Jolt.PInvoke.WheelSettings_SaveBinaryState(this, stream);
   }

   public void RestoreBinaryState(StreamIn stream)
   {
      Jolt.PInvoke.WheelSettings_RestoreBinaryState(this, stream);
   }

   /// <summary>
   /// Position in local space to the vehicle.
   /// </summary>
   public float3 GetPosition()
   {
      return Jolt.PInvoke.WheelSettings_GetPosition(this);
   }

   public void SetPosition(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetPosition(this, value);
   }

   /// <summary>
   /// Point where the suspension force is applied
   /// </summary>
   public float3 GetSuspensionForcePoint()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionForcePoint(this);
   }

   public void SetSuspensionForcePoint(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionForcePoint(this, value);
   }

   /// <summary>
   /// Suspension direction in local space to the body (should be normalized).
   /// </summary>
   public float3 GetSuspensionDirection()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionDirection(this);
   }

   public void SetSuspensionDirection(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionDirection(this, value);
   }

   /// <summary>
   /// Steering axis in local space to the body around which the wheel rotates left/right (should be normalized).
   /// </summary>
   public float3 GetSteeringAxis()
   {
      return Jolt.PInvoke.WheelSettings_GetSteeringAxis(this);
   }

   public void SetSteeringAxis(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetSteeringAxis(this, value);
   }

   /// <summary>
   /// Wheel up vector in local space to the body when not steered (should be normalized).
   /// </summary>
   public float3 GetWheelUp()
   {
      return Jolt.PInvoke.WheelSettings_GetWheelUp(this);
   }

   public void SetWheelUp(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetWheelUp(this, value);
   }

   /// <summary>
   /// Wheel forward vector in local space to the body when not steered (should be normalized).
   /// </summary>
   public float3 GetWheelForward()
   {
      return Jolt.PInvoke.WheelSettings_GetWheelForward(this);
   }

   public void SetWheelForward(float3 value)
   {
      Jolt.PInvoke.WheelSettings_SetWheelForward(this, value);
   }

   /// <summary>
   /// Suspension minimum length: the length of the suspension when it is fully compressed.
   /// </summary>
   public float GetSuspensionMinLength()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionMinLength(this);
   }

   public void SetSuspensionMinLength(float value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionMinLength(this, value);
   }

   /// <summary>
   /// Suspension maximum length: the length of the suspension when the wheel is fully extended
   /// </summary>
   public float GetSuspensionMaxLength()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionMaxLength(this);
   }

   public void SetSuspensionMaxLength(float value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionMaxLength(this, value);
   }

   /// <summary>
   /// Suspension preload length: the length the suspension spring is preloaded when the wheel is at its maximum extension
   /// </summary>
   public float GetSuspensionPreloadLength()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionPreloadLength(this);
   }

   public void SetSuspensionPreloadLength(float value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionPreloadLength(this, value);
   }

   /// <summary>
   /// Suspension spring settings
   /// </summary>
   public SpringSettings GetSuspensionSpring()
   {
      return Jolt.PInvoke.WheelSettings_GetSuspensionSpring(this);
   }

   public void SetSuspensionSpring(SpringSettings value)
   {
      Jolt.PInvoke.WheelSettings_SetSuspensionSpring(this, value);
   }

   /// <summary>
   /// Wheel radius in m.
   /// </summary>
   public float GetRadius()
   {
      return Jolt.PInvoke.WheelSettings_GetRadius(this);
   }

   public void SetRadius(float value)
   {
      Jolt.PInvoke.WheelSettings_SetRadius(this, value);
   }

   /// <summary>
   /// Wheel width in m.
   /// </summary>
   public float GetWidth()
   {
      return Jolt.PInvoke.WheelSettings_GetWidth(this);
   }

   public void SetWidth(float value)
   {
      Jolt.PInvoke.WheelSettings_SetWidth(this, value);
   }

   public bool GetEnableSuspensionForcePoint()
   {
      // Native booleans travel as one-byte Bool8 values and are converted at this boundary.
      return (bool)Jolt.PInvoke.WheelSettings_GetEnableSuspensionForcePoint(this);
   }

   public void SetEnableSuspensionForcePoint(bool value)
   {
      Jolt.PInvoke.WheelSettings_SetEnableSuspensionForcePoint(this, (Bool8)value);
   }

   /// <summary>
   /// Every AddRef must be matched by one Release, or the native object leaks or is freed early.
   /// </summary>
   public void AddRef()
   {
      Jolt.PInvoke.WheelSettings_AddRef(this);
   }

   public void Release()
   {
      Jolt.PInvoke.WheelSettings_Release(this);
   }

   public uint GetRefCount()
   {
      return Jolt.PInvoke.WheelSettings_GetRefCount(this);
   }

   public void Dispose()
   {
      // A zero handle is ignored so default-constructed values can be disposed safely; otherwise
      // one reference is dropped.
      if (this.IsNull())
         return;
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
   /// The raw pointer is wrapped without adding a reference, so ownership stays with whoever
   /// produced the pointer.
   /// </summary>
   public static unsafe implicit operator WheelSettings(void* ptr) => new() { Pointer = new Handle((nint)ptr) };
}
