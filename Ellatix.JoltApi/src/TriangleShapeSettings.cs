/*
 * Wraps a native pointer to a settings object for a single triangle, holding three vertices, a
 * convex radius and a material. The static Create factories produce the handle, the vertex and
 * radius accessors read and write it through P/Invoke calls, and CreateShape turns it into a
 * Shape. Base behaviour such as RTTI, reference counting, material, density and user data is
 * reached by reinterpreting the handle as ShapeSettings or ConvexShapeSettings. Dispose gives up
 * one reference through Release instead of destroying the object.
 */
using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TriangleShapeSettings, TriangleShapeSettings.Handle>))]
public readonly partial struct TriangleShapeSettings : IDisposable, IInteropHandle<TriangleShapeSettings.Handle, TriangleShapeSettings>, INullable
{
    /// <summary>
    /// Create a settings-object to be used to construct a triangle shape.
    /// </summary>
	public static TriangleShapeSettings Create()
    {
		// The returned handle is passed through without a null check; callers that must detect
		// failure can test IsNull.
		return TriangleShapeSettings_Create();
    }

    /// <summary>
    /// Create a settings-object to be used to construct a triangle shape with specific
    /// triangle vertex positions, convex radius, and material.
    /// </summary>
    public static TriangleShapeSettings Create(
        float3 v1, 
        float3 v2, 
        float3 v3, 
        float convexRadius = 0,
        PhysicsMaterial material = default)
    {
	    // Arguments reach the native constructor unchanged; with the default convexRadius of 0 the
	    // triangle gets no bevel and stays flat.
	    return TriangleShapeSettings_Create_2(v1, v2, v3, convexRadius, material);
    }

	/// <inheritdoc cref="ShapeSettings.GetRTTI" path="/[not(self::summary)]"/>
	public new RTTI GetRTTI()
	{
		return ((ShapeSettings)this).GetRTTI();
	}

	/// <inheritdoc cref="ShapeSettings.CastTo"/>
	public new Ptr CastTo(RTTI rtti)
	{
		return ((ShapeSettings)this).CastTo(rtti);
	}

	/// <inheritdoc cref="ShapeSettings.CreateShape"/>
	public new Shape CreateShape()
	{
		// This path goes through the base ShapeSettings; TriangleShape.Create(settings) is the
		// separate route that throws JoltException when the native result is null.
		return ((ShapeSettings)this).CreateShape();
	}
	
	/// <inheritdoc cref="TriangleShapeSettings_GetV1"/>
	public float3 GetV1() { return TriangleShapeSettings_GetV1(this); }
	
	/// <inheritdoc cref="TriangleShapeSettings_SetV1"/>
	public void SetV1(float3 value) { TriangleShapeSettings_SetV1(this, value); }
	
	/// <inheritdoc cref="TriangleShapeSettings_GetV2"/>
	public float3 GetV2() { return TriangleShapeSettings_GetV2(this); }
	
	/// <inheritdoc cref="TriangleShapeSettings_SetV2"/>
	public void SetV2(float3 value) { TriangleShapeSettings_SetV2(this, value); }
	
	/// <inheritdoc cref="TriangleShapeSettings_GetV3"/>
	public float3 GetV3() { return TriangleShapeSettings_GetV3(this); }
	
	/// <inheritdoc cref="TriangleShapeSettings_SetV3"/>
	public void SetV3(float3 value) { TriangleShapeSettings_SetV3(this, value); }
	
	/// <inheritdoc cref="TriangleShapeSettings_GetConvexRadius"/>
	public float GetConvexRadius() { return TriangleShapeSettings_GetConvexRadius(this); }
	
	/// <inheritdoc cref="TriangleShapeSettings_SetConvexRadius"/>
	public void SetConvexRadius(float value) { TriangleShapeSettings_SetConvexRadius(this, value); }


	#region Overrides

	/// <inheritdoc cref="RefTarget{ConvexShapeSettings}.AddRef" path="/[not(self::summary)]"/>
	public new void AddRef()
	{
		((ShapeSettings)this).AddRef();
	}
	
	/// <inheritdoc cref="RefTarget{ConvexShapeSettings}.Release" path="/[not(self::summary)]"/>
	public new void Release()
	{
		((ShapeSettings)this).Release();
	}
	
	/// <inheritdoc cref="RefTarget{ConvexShapeSettings}.GetRefCount" path="/[not(self::summary)]"/>
	public new uint GetRefCount()
	{
		return ((ShapeSettings)this).GetRefCount();
	}
	

	/// <summary>
	/// Unsafe.BitCast copies the handle bits with no check of the native type, and throws if the
	/// two struct sizes differ.
	/// </summary>
	public static implicit operator ConvexShapeSettings(TriangleShapeSettings value)
		=> Unsafe.BitCast<TriangleShapeSettings, ConvexShapeSettings>(value);
	
	public static implicit operator ShapeSettings(TriangleShapeSettings value)
		=> Unsafe.BitCast<TriangleShapeSettings, ShapeSettings>(value);

	public void Dispose()
	{
		// A zero handle, as in a default instance, returns here without any native call.
		if (IsNull())
			return;
		// The struct is readonly and cannot clear Pointer, so each disposed copy releases one more
		// reference.
		Release();
	}
	
	#region Property Passthrough
	
	/// <summary>
	/// Density is set through the ConvexShapeSettings view, since it is a convex-shape property.
	/// </summary>
	public void SetDensity(float density)
	{
		((ConvexShapeSettings)this).SetDensity(density);
	}
	
	/// <inheritdoc cref="ConvexShapeSettings.GetMaterial" path="/[not(self::summary)]"/>
	public new PhysicsMaterial GetMaterial()
	{
		return ((ConvexShapeSettings)this).GetMaterial();
	}

	/// <inheritdoc cref="ConvexShapeSettings.SetMaterial" path="/[not(self::summary)]"/>
	public new void SetMaterial(PhysicsMaterial value)
	{
		((ConvexShapeSettings)this).SetMaterial(value);
	}

	/// <inheritdoc cref="ConvexShapeSettings.GetDensity"/>
	public new float GetDensity()
	{
		return ((ConvexShapeSettings)this).GetDensity();
	}

	/// <inheritdoc cref="ShapeSettings.ClearCachedResult"/>
	public new void ClearCachedResult()
	{
		((ShapeSettings)this).ClearCachedResult();
	}

	/// <inheritdoc cref="ShapeSettings.GetUserData"/>
	public new ulong GetUserData()
	{
		return ((ShapeSettings)this).GetUserData();
	}

	/// <inheritdoc cref="ShapeSettings.SetUserData" path="/[not(self::summary)]"/>
	public new void SetUserData(ulong value)
	{
		((ShapeSettings)this).SetUserData(value);
	}
	#endregion
	#endregion

	public record struct Handle(nint Value);

	/// <summary>
	/// Being required and init-only, the handle must be set at construction and never changes
	/// afterwards.
	/// </summary>
	public required Handle Pointer { get; init; }

	/// <summary>
	/// A zero pointer means the value refers to no native object.
	/// </summary>
	public bool IsNull() => Pointer.Value == 0;

	/// <summary>
	/// Wraps any raw pointer, so the caller must pass a pointer to a triangle shape settings
	/// object.
	/// </summary>
	public static unsafe implicit operator TriangleShapeSettings(void* ptr) => new TriangleShapeSettings { Pointer = new Handle((nint)ptr) };
}
