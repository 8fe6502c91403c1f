/*
 * Mirrors a native triangle in a 44-byte explicit layout: three vertices at offset 0, then a
 * material index and user data. Instances are created and queried through native calls. These
 * calls fill the struct through an out parameter or read it by reference without copying it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Mirrors <c>Jolt::Triangle</c>.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 44)]
public struct Triangle
{
	[FieldOffset(0)]
	public float3_3 V;

	[FieldOffset(36)]
	public uint MaterialIndex;

	[FieldOffset(40)]
	public uint UserData;

	/// <summary>
	/// Public constructor.
	/// </summary>
	public static Triangle Create()
	{
		Triangle result;
		Jolt.PInvoke.Triangle_Create(out result);
		return result;
	}

	/// <summary>
	/// Public constructor.
	/// </summary>
	public static Triangle Create(float3 v1, float3 v2, float3 v3, uint materialIndex = 0, uint userData = 0)
	{
		Triangle result;
		// If not passed, materialIndex and userData both default to 0.
		Jolt.PInvoke.Triangle_Create_2(v1, v2, v3, materialIndex, userData, out result);
		return result;
	}

	/// <summary>
	/// Some getters.
	/// </summary>
	public readonly float3 GetCentroid() => Jolt.PInvoke.Triangle_GetCentroid(ref Unsafe.AsRef<Triangle>(in this));
}
