/*
 * Wraps a native shape-cast settings object that Create allocates and Dispose destroys, and
 * forwards each getter and setter to its PInvoke entry point, so every value lives on the native
 * side. Settings shared with the collide-settings base are reached by reinterpreting this handle
 * as CollideSettingsBase and calling through that. Both views therefore edit one native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

using PInvoke = Ellatix.JoltApi.Jolt.PInvoke;

/// <summary>
/// Structure that holds shapecast settings.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ShapeCastSettings, ShapeCastSettings.Handle>))]
public readonly struct ShapeCastSettings : IDisposable, IInteropHandle<ShapeCastSettings.Handle, ShapeCastSettings>, INullable
{
    /// <summary>
    /// Allocates a new native object, which the caller owns and must dispose exactly once.
    /// </summary>
    public static ShapeCastSettings Create()
    {
        return PInvoke.ShapeCastSettings_Create();
    }

    public void SetBackFaceMode(BackFaceMode mode)
    {
        PInvoke.ShapeCastSettings_SetBackFaceMode(this, mode);
    }

    public float GetExtraConvexRadius()
    {
        return PInvoke.ShapeCastSettings_GetExtraConvexRadius(this);
    }

    public void SetExtraConvexRadius(float value)
    {
        PInvoke.ShapeCastSettings_SetExtraConvexRadius(this, value);
    }

    public BackFaceMode GetBackFaceModeTriangles()
    {
        return PInvoke.ShapeCastSettings_GetBackFaceModeTriangles(this);
    }

    public void SetBackFaceModeTriangles(BackFaceMode value)
    {
        PInvoke.ShapeCastSettings_SetBackFaceModeTriangles(this, value);
    }

    public BackFaceMode GetBackFaceModeConvex()
    {
        return PInvoke.ShapeCastSettings_GetBackFaceModeConvex(this);
    }

    public void SetBackFaceModeConvex(BackFaceMode value)
    {
        PInvoke.ShapeCastSettings_SetBackFaceModeConvex(this, value);
    }

    public bool GetUseShrunkenShapeAndConvexRadius()
    {
        return PInvoke.ShapeCastSettings_GetUseShrunkenShapeAndConvexRadius(this);
    }

    public void SetUseShrunkenShapeAndConvexRadius(bool value)
    {
        PInvoke.ShapeCastSettings_SetUseShrunkenShapeAndConvexRadius(this, value);
    }

    public bool GetReturnDeepestPoint()
    {
        return PInvoke.ShapeCastSettings_GetReturnDeepestPoint(this);
    }

    public void SetReturnDeepestPoint(bool value)
    {
        PInvoke.ShapeCastSettings_SetReturnDeepestPoint(this, value);
    }

    /// <summary>
    /// Unsafe.BitCast copies the bits unchanged, so the base wrapper holds the same native pointer.
    /// CollideSettingsBase must be the same size as this one-handle struct, or BitCast throws.
    /// </summary>
    public static implicit operator CollideSettingsBase(ShapeCastSettings value)
    {
        return Unsafe.BitCast<ShapeCastSettings, CollideSettingsBase>(value);
    }

    /// <summary>
    /// Destroys without a null check. Across all copies sharing this handle it must run once, and
    /// no copy may be used afterward.
    /// </summary>
    public void Dispose()
    {
        PInvoke.ShapeCastSettings_Destroy(this);
    }

    /// <summary>
    /// These go through the CollideSettingsBase conversion, so they read and write the same native
    /// object as the methods above.
    /// </summary>
    public ActiveEdgeMode GetActiveEdgeMode() => ((CollideSettingsBase)this).GetActiveEdgeMode();
    public void SetActiveEdgeMode(ActiveEdgeMode value) => ((CollideSettingsBase)this).SetActiveEdgeMode(value);
    public CollectFacesMode GetCollectFacesMode() => ((CollideSettingsBase)this).GetCollectFacesMode();
    public void SetCollectFacesMode(CollectFacesMode value) => ((CollideSettingsBase)this).SetCollectFacesMode(value);
    public float GetCollisionTolerance() => ((CollideSettingsBase)this).GetCollisionTolerance();
    public void SetCollisionTolerance(float value) => ((CollideSettingsBase)this).SetCollisionTolerance(value);
    public float GetPenetrationTolerance() => ((CollideSettingsBase)this).GetPenetrationTolerance();
    public void SetPenetrationTolerance(float value) => ((CollideSettingsBase)this).SetPenetrationTolerance(value);
    public float3 GetActiveEdgeMovementDirection() => ((CollideSettingsBase)this).GetActiveEdgeMovementDirection();
    public void SetActiveEdgeMovementDirection(float3 value) => ((CollideSettingsBase)this).SetActiveEdgeMovementDirection(value);

    public record struct Handle(nint Value) : IEquatable<Handle>;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without allocating anything. A null pointer gives a wrapper that IsNull
    /// reports.
    /// </summary>
    public static unsafe implicit operator ShapeCastSettings(void* ptr)
    {
        return new ShapeCastSettings { Pointer = new Handle((nint)ptr) };
    }
}
