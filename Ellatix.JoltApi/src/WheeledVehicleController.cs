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
/// A vehicle controller class for a vehicle with wheels
/// </summary>
[NativeMarshalling(typeof(InteropHandleMarshaller<WheeledVehicleController, WheeledVehicleController.Handle>))]
[InteropHandle]
public readonly struct WheeledVehicleController : IDisposable, IInteropHandle<WheeledVehicleController.Handle, WheeledVehicleController>, INullable
{
   /// <summary>
   /// Create a wheeled vehicle controller
   /// </summary>
   public static WheeledVehicleController Create(WheeledVehicleControllerSettings settings, VehicleConstraint constraint)
   {
      // The returned struct owns a native controller; call Dispose once, since Dispose destroys it
      // directly with no null check or reference count.
      return Jolt.PInvoke.WheeledVehicleController_Create(settings, constraint);
   }

   /// <summary>
   /// Set driver input
   /// </summary>
   /// <param name="forward">Value between -1 and 1 where 1 means maximum speed forward</param>
   /// <param name="right">Value between -1 and 1 where 1 means steer right</param>
   /// <param name="brake">Value between 0 and 1 where 1 means maximum brake force</param>
   /// <param name="handBrake">Value between 0 and 1 where 1 means maximum hand brake force</param>
   public void SetDriverInput(float forward, float right, float brake, float handBrake)
   {
      Jolt.PInvoke.WheeledVehicleController_SetDriverInput(this, forward, right, brake, handBrake);
   }

   /// <summary>
   /// Set forward input. Value between -1 and 1 where 1 means maximum speed forward.
   /// This function is provided instead of SetDriverInput if you want to vary the steering and brake separately: To steer: call SetRightInput(), to brake: SetBrakeInput().
   /// </summary>
   public void SetForwardInput(float forward)
   {
      Jolt.PInvoke.WheeledVehicleController_SetForwardInput(this, forward);
   }

   /// <summary>
   /// Get forward input
   /// </summary>
   public float GetForwardInput()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetForwardInput(this);
   }

   /// <summary>
   /// Set right input. Value between -1 and 1 where 1 means steer right.
   /// This function is provided instead of SetDriverInput if you want to vary the steering and brake separately: To steer: call SetRightInput(), to brake: SetBrakeInput().
   /// </summary>
   public void SetRightInput(float right)
   {
      Jolt.PInvoke.WheeledVehicleController_SetRightInput(this, right);
   }

   /// <summary>
   /// Get right input
   /// </summary>
   public float GetRightInput()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetRightInput(this);
   }

   /// <summary>
   /// Set brake input. Value between 0 and 1 where 1 means maximum brake force.
   /// This function is provided instead of SetDriverInput if you want to vary the steering and brake separately: To steer: call SetRightInput(), to brake: SetBrakeInput().
   /// </summary>
   public void SetBrakeInput(float brake)
   {
      Jolt.PInvoke.WheeledVehicleController_SetBrakeInput(this, brake);
   }

   /// <summary>
   /// Get brake input
   /// </summary>
   public float GetBrakeInput()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetBrakeInput(this);
   }

   /// <summary>
   /// Set hand brake input. Value between 0 and 1 where 1 means maximum hand brake force.
   /// </summary>
   public void SetHandBrakeInput(float handBrake)
   {
      Jolt.PInvoke.WheeledVehicleController_SetHandBrakeInput(this, handBrake);
   }

   /// <summary>
   /// Get hand brake input
   /// </summary>
   public float GetHandBrakeInput()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetHandBrakeInput(this);
   }

   /// <summary>
   /// Access to the engine (allows setting: size of Engine::mMaxTorque, clutch strength: Engine::mClutchStrength, ...)
   /// </summary>
   public VehicleEngine GetEngine()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetEngine(this);
   }

   /// <summary>
   /// Access to the transmission settings
   /// </summary>
   public VehicleTransmission GetTransmission()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetTransmission(this);
   }

   /// <summary>
   /// Get access to the differentials
   /// </summary>
   [return: Fixed]
   public unsafe Span<VehicleDifferentialSettings> GetDifferentials()
   {
      // The native side fills a pointer and count describing its own differential array; the span
      // aliases that memory and does not copy it.
      Jolt.PInvoke.WheeledVehicleController_GetDifferentials(this, out var __result0__);

      // The span is valid only while this controller lives and its differential array is not
      // reallocated. A count above int.MaxValue throws OverflowException rather than wrapping to a
      // negative length.
      return new Span<VehicleDifferentialSettings>((VehicleDifferentialSettings*)__result0__.Data, checked((int)__result0__.Count));
   }

   /// <summary>
   /// Get the limited slip ratio on all differentials
   /// </summary>
   public float GetDifferentialLimitedSlipRatio()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetDifferentialLimitedSlipRatio(this);
   }

   public void SetDifferentialLimitedSlipRatio(float v)
   {
      Jolt.PInvoke.WheeledVehicleController_SetDifferentialLimitedSlipRatio(this, v);
   }

   public float GetWheelSpeedAtClutch()
   {
      return Jolt.PInvoke.WheeledVehicleController_GetWheelSpeedAtClutch(this);
   }

   /// <summary>
   /// Set a callback that allows you to modify the max longitudinal/lateral impulse of a tire (in case it is e.g. on a conveyor belt or ice patch).
   /// </summary>
   public unsafe void SetTireMaxImpulseCallback(delegate* unmanaged[Cdecl]<uint, float*, float*, float, float, float, float, float, float, nint, void> tireMaxImpulseCallback, nint tireMaxImpulseCallbackUserData)
   {
      // A null function pointer is rejected before crossing into native code, so the engine is
      // never handed a callback it would later invoke through null.
      if (tireMaxImpulseCallback == null) throw new ArgumentNullException(nameof(tireMaxImpulseCallback));
      // The user data value is passed through unchanged and handed back as the last callback
      // argument, so whatever it refers to must outlive the registration.
      Jolt.PInvoke.WheeledVehicleController_SetTireMaxImpulseCallback(this, tireMaxImpulseCallback, tireMaxImpulseCallbackUserData);
   }

   public void SetRPMMeter(float3 position, float size)
   {
      Jolt.PInvoke.WheeledVehicleController_SetRPMMeter(this, position, size);
   }

   public VehicleControllerSettings GetSettings()
   {
      // Goes through the VehicleController view, which reinterprets the same handle bits rather
      // than converting anything.
      return ((VehicleController)this).GetSettings();
   }

   /// <summary>
   /// Unsafe.BitCast requires both structs to have the same size; this holds only while each wraps
   /// a single handle, so adding a field to either side breaks the cast.
   /// </summary>
   public static implicit operator VehicleController(WheeledVehicleController value) => Unsafe.BitCast<WheeledVehicleController, VehicleController>(value);

   public void Dispose()
   {
      // Unlike the reference-counted settings types, this destroys unconditionally; disposing
      // twice or disposing a null handle passes that handle straight to native destroy.
      Jolt.PInvoke.WheeledVehicleController_Destroy(this);
   }

   public VehicleConstraint GetConstraint()
   {
      return ((VehicleController)this).GetConstraint();
   }

   public required Handle Pointer { get; init; }

   /// <summary>
   /// A zero handle is treated as null; every other value is assumed to point at a live native
   /// object.
   /// </summary>
   public bool IsNull() => Pointer.Value == 0;

   public struct Handle : IEquatable<Handle>
   {
      public Handle(nint Value)
      {
         this.Value = Value;
      }

      public nint Value { get; set; }

      /// <summary>
      /// Prints in the form "Handle { Value = 1234 }".
      /// </summary>
      public override string ToString()
      {
         var builder = new System.Text.StringBuilder();
         builder.Append(nameof(Handle));
         builder.Append(" { ");
         // PrintMembers always returns true, so the space before the closing brace is always
         // added.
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
   /// Wraps any raw pointer without validation; a null pointer yields a handle for which IsNull
   /// returns true.
   /// </summary>
   public static unsafe implicit operator WheeledVehicleController(void* ptr) => new() { Pointer = new Handle((nint)ptr) };
}
