using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct double4x4 : IFormattable
{
	/// <summary>
	/// Gets or sets the element at the zero-based row and column index.
	/// </summary>
	public double this[int row, int column]
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		readonly get
		{
			// The unsigned cast rejects negative rows too, since they wrap to large values. Only
			// the row is checked here; the column range check is left to the double4 indexer.
			if ((uint)row >= RowCount)
				throw new ArgumentOutOfRangeException(nameof(row));

			// Steps from X by row whole double4 fields, so this depends on X, Y, Z, W being
			// declared consecutively with nothing between them.
			return Unsafe.Add(ref Unsafe.AsRef(in X), row)[column];
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		set
		{
			if ((uint)row >= RowCount)
				throw new ArgumentOutOfRangeException(nameof(row));

			Unsafe.Add(ref X, row)[column] = value;
		}
	}

	/// <summary>
	/// Deconstructs the matrix into its four rows.
	/// </summary>
	public readonly void Deconstruct(
		out double4 x,
		out double4 y,
		out double4 z,
		out double4 w
	) => (x, y, z, w) = (X, Y, Z, W);

	/// <summary>
	/// Gets the matrix data as a span of <see cref="double"/> values in row-major order, you can use this for zero-copy interop with unsafe native code (e.g. OpenGL, Vulkan, etc.).
	/// </summary>
	public Span<double> AsSpan()
		=> MemoryMarshal.CreateSpan(ref Unsafe.As<double4x4, double>(ref this), 4 * 4);

	/// <summary>
	/// Gets a read-only span over the four rows.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly ReadOnlySpan<double> AsReadOnlySpan()
		=> MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<double4x4, double>(ref Unsafe.AsRef(in this)), 4 * 4);

	/// <summary>
	/// Determines whether this instance equals another object.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly override bool Equals([NotNullWhen(true)] object? obj)
		=> obj is double4x4 v && Equals(v);

	/// <summary>
	/// Determines whether this instance equals another matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool Equals(double4x4 other)
		=> X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

	/// <summary>
	/// Returns the hash code for this instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly override int GetHashCode()
		=> HashCode.Combine(X, Y, Z, W);

	/// <summary>
	/// Converts the value to its string representation using the specified format and format provider.
	/// </summary>
	/// <remarks>If either format or format_provider are null, the default format or invariant culture will be
	/// used, respectively.</remarks>
	/// <param name="format">A standard or custom numeric format string that defines the representation of the numeric value. If null,
	/// the default format for Double is used.</param>
	/// <param name="formatProvider">An object that supplies culture-specific formatting information. If null, the invariant culture is used.</param>
	/// <returns>A string that represents the numeric value, formatted according to the specified format and format_provider
	/// parameters.</returns>
	public readonly string ToString(string? format, IFormatProvider? formatProvider)
		=> $"{{ X:{X.ToString(format, formatProvider)}, Y:{Y.ToString(format, formatProvider)}, Z:{Z.ToString(format, formatProvider)}, W:{W.ToString(format, formatProvider)} }}";

	/// <summary>
	/// Returns a string representation of the current object.
	/// </summary>
	public readonly override string ToString()
		=> $"{{ X:{X}, Y:{Y}, Z:{Z}, W:{W} }}";

	/// <summary>
	/// Creates a 4x4 matrix from explicit scalar entries.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double4x4(
		double m11, double m12, double m13, double m14,
		double m21, double m22, double m23, double m24,
		double m31, double m32, double m33, double m34,
		double m41, double m42, double m43, double m44
	)
	{
		X = new double4(m11, m12, m13, m14);
		Y = new double4(m21, m22, m23, m24);
		Z = new double4(m31, m32, m33, m34);
		W = new double4(m41, m42, m43, m44);
	}

	/// <summary>
	/// Creates a 4x4 matrix from a span that contains 16 <see cref="double"/> values in row-major order.
	/// </summary>
	/// <param name="span">The source values. Must be at least 16 values.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double4x4(ReadOnlySpan<double> span)
	{
		// The check must come before the read, since ReadUnaligned does no bounds checking and
		// would read past a shorter span.
		if (span.Length < 16)
			throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 16.");

		// Reads only the first 16 values; any extra elements are ignored. An unaligned read is
		// used because a span of doubles carries no alignment guarantee for the struct.
		this = Unsafe.ReadUnaligned<double4x4>(
			ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span))
		);
	}

	/// <summary>
	/// Create a Matrix4x4 from the given Matrix3x2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double4x4(double3x2 value)
	{
		// The 3x2 rows become the linear part in the upper-left 2x2 block and its third row
		// becomes the translation row W, so a 2D affine transform acts on X and Y and leaves Z
		// unchanged.
		X = new double4(value.X, 0, 0);
		Y = new double4(value.Y, 0, 0);
		Z = double4.UnitZ;
		W = new double4(value.Z, 0, 1);
	}

	static double4x4 IMatrix<double4x4, double>.Create(ReadOnlySpan<double> span) => new(span);
	/// <summary>
	/// Gets the identity matrix.
	/// </summary>
	public static double4x4 Identity
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get => new()
		{
			X = double4.UnitX,
			Y = double4.UnitY,
			Z = double4.UnitZ,
			W = double4.UnitW,
		};
	}

	/// <summary>
	/// Gets the number of bytes used by one component in the matrix.
	/// </summary>
	public static int ComponentSize => sizeof(double);

	/// <summary>
	/// Gets the number of rows in this matrix type.
	/// </summary>
	public static int RowCount => 4;

	/// <summary>
	/// Gets the number of columns in this matrix type.
	/// </summary>
	public static int ColumnCount => 4;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double4x4 TransposeKernel(scoped in double4x4 matrix)
	{
		if (Vector512.IsHardwareAccelerated)
		{
			// Reinterprets the 16 doubles as two 512-bit vectors without copying; this depends on
			// X, Y, Z, W being laid out back to back with no padding.
			ref readonly Halves source = ref WideVector(in matrix);
			// Each mask gathers one column from both 4x4 halves: indices 0..3 take a row's lanes
			// from the low 256 bits, 4..7 from the high 256 bits, so {0,4,0,4,1,5,1,5} pairs
			// element 0 of rows X/Y (or Z/W) with element 1.
			Vector512<long> firstMask = Vector512.Create(0L, 4L, 0L, 4L, 1L, 5L, 1L, 5L);
			Vector512<long> secondMask = Vector512.Create(2L, 6L, 2L, 6L, 3L, 7L, 3L, 7L);
			// Lanes 2,3,6,7 take the shuffle of the high half (rows Z and W) and the rest take the
			// low half (rows X and Y); swapping the two ConditionalSelect arguments would put Z/W
			// entries in the first two output columns.
			Vector512<double> selector = Vector512.AsDouble(Vector512.Create(0L, 0, ~0L, ~0L, 0L, 0, ~0L, ~0L));
			Halves transposed = new(
				Vector512.ConditionalSelect(
					selector,
					Vector512.ShuffleNative(source.Hi, firstMask),
					Vector512.ShuffleNative(source.Lo, firstMask)
				),
				Vector512.ConditionalSelect(
					selector,
					Vector512.ShuffleNative(source.Hi, secondMask),
					Vector512.ShuffleNative(source.Lo, secondMask)
				)
			);

			// Halves must be exactly 128 bytes with Lo holding rows X,Y and Hi holding rows Z,W
			// for this bit cast and WideVector to keep row order.
			return Unsafe.BitCast<Halves, double4x4>(transposed);
		}
		
		return new double4x4
		{
			X = new double4(matrix.X.X, matrix.Y.X, matrix.Z.X, matrix.W.X),
			Y = new double4(matrix.X.Y, matrix.Y.Y, matrix.Z.Y, matrix.W.Y),
			Z = new double4(matrix.X.Z, matrix.Y.Z, matrix.Z.Z, matrix.W.Z),
			W = new double4(matrix.X.W, matrix.Y.W, matrix.Z.W, matrix.W.W),
		};
	}

	/// <summary>
	/// Translation lives in row W (row-vector convention, as in CreateTranslation); the setter
	/// keeps W.W unchanged.
	/// </summary>
	[XmlIgnore]
	public double3 Translation { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new double3(W.X, W.Y, W.Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set => W = new(value, W.W); }

	/// <summary>
	/// Creates a rotation matrix for the specified axis and angle.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateFromAxisAngle(
		double3 axis,
		double angle
	)
	{
		(double sin, double cos) = double.SinCos(angle * 0.5);

		// The axis is used as given; it must be unit length or the quaternion is not unit and the
		// matrix also scales. Example: axis (0,0,1), angle pi gives the quaternion (0,0,1,0).
		return CreateFromQuaternion(new doubleQuat(
			axis.X * sin,
			axis.Y * sin,
			axis.Z * sin,
			cos)
		);
	}

	/// <summary>
	/// Creates a 4x4 rotation matrix from the specified quaternion.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateFromQuaternion(
		doubleQuat quaternion
	)
	{
		// The formulas assume a unit quaternion; for a quaternion of length L the diagonal no
		// longer stays in range and the result is not a pure rotation.
		double xx = quaternion.X * quaternion.X;
		double yy = quaternion.Y * quaternion.Y;
		double zz = quaternion.Z * quaternion.Z;
		double xy = quaternion.X * quaternion.Y;
		double wz = quaternion.Z * quaternion.W;
		double xz = quaternion.Z * quaternion.X;
		double wy = quaternion.Y * quaternion.W;
		double yz = quaternion.Y * quaternion.Z;
		double wx = quaternion.X * quaternion.W;

		double4x4 result;
		result.X = new double4(
			1.0 - 2.0 * (yy + zz),
			2.0 * (xy + wz),
			2.0 * (xz - wy),
			0.0
		);
		result.Y = new double4(
			2.0 * (xy - wz),
			1.0 - 2.0 * (zz + xx),
			2.0 * (yz + wx),
			0.0
		);
		result.Z = new double4(
			2.0 * (xz + wy),
			2.0 * (yz - wx),
			1.0 - 2.0 * (yy + xx),
			0.0
		);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix from yaw, pitch, and roll angles.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateFromYawPitchRoll(double yaw, double pitch, double roll)
	{
		doubleQuat quaternion = doubleQuat.CreateFromYawPitchRoll(
			yaw,
			pitch,
			roll
		);
		return CreateFromQuaternion(quaternion);
	}

	/// <summary>
	/// Creates a right-handed look-at matrix from a camera position and direction.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateLookTo(
		double3 cameraPosition,
		double3 cameraDirection,
		double3 cameraUpVector
	)
	{
		// Right-handed: the view looks down -Z, so the z axis points opposite the viewing
		// direction. The direction and up vector must not be parallel, or the cross product is
		// zero and Normalize gives no usable axis.
		double3 zaxis = double3.Normalize(-cameraDirection);
		double3 xaxis = double3.Normalize(double3.Cross(cameraUpVector, zaxis));
		// Already unit length because zaxis and xaxis are orthonormal, so no Normalize is needed
		// here.
		double3 yaxis = double3.Cross(zaxis, xaxis);
		double3 negatedCameraPosition = -cameraPosition;

		double4x4 result;
		// The basis vectors are written as columns, the transpose of a rotation, which inverts it
		// for the view matrix.
		result.X = new double4(xaxis.X, yaxis.X, zaxis.X, 0);
		result.Y = new double4(xaxis.Y, yaxis.Y, zaxis.Y, 0);
		result.Z = new double4(xaxis.Z, yaxis.Z, zaxis.Z, 0);
		// The translation is the camera position negated and expressed in the camera basis, so
		// that the camera position maps to the origin.
		result.W = new double4(double3.Dot(xaxis, negatedCameraPosition), double3.Dot(yaxis, negatedCameraPosition), double3.Dot(zaxis, negatedCameraPosition), 1);

		return result;
	}

	/// <summary>
	/// Creates a left-handed look-at matrix from a camera position and direction.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateLookToLeftHanded(
		double3 cameraPosition,
		double3 cameraDirection,
		double3 cameraUpVector
	)
	{
		// Left-handed: z points along the viewing direction, the only difference from
		// CreateLookTo.
		double3 zaxis = double3.Normalize(cameraDirection);
		double3 xaxis = double3.Normalize(double3.Cross(cameraUpVector, zaxis));
		double3 yaxis = double3.Cross(zaxis, xaxis);
		double3 negatedCameraPosition = -cameraPosition;

		double4x4 result;
		result.X = new double4(xaxis.X, yaxis.X, zaxis.X, 0);
		result.Y = new double4(xaxis.Y, yaxis.Y, zaxis.Y, 0);
		result.Z = new double4(xaxis.Z, yaxis.Z, zaxis.Z, 0);
		result.W = new double4(double3.Dot(xaxis, negatedCameraPosition), double3.Dot(yaxis, negatedCameraPosition), double3.Dot(zaxis, negatedCameraPosition), 1);

		return result;
	}

	/// <summary>
	/// Creates an orthographic projection matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateOrthographic(
		double width,
		double height,
		double zNearPlane,
		double zFarPlane
	)
	{
		// Right-handed depth maps z = -near to 0 and z = -far to 1. Example: near 1, far 11 gives
		// rmlN = -0.1 and offset -0.1, so z = -1 maps to 0.
		double rmlN = 1f / (zNearPlane - zFarPlane);

		double4x4 result;
		result.X = new double4(2 / width, 0, 0, 0);
		result.Y = new double4(0, 2 / height, 0, 0);
		result.Z = new double4(0, 0, rmlN, 0);
		result.W = new double4(0, 0, rmlN * zNearPlane, 1);

		return result;
	}

	/// <summary>
	/// Creates a left-handed orthographic projection matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateOrthographicLeftHanded(
		double width,
		double height,
		double zNearPlane,
		double zFarPlane
	)
	{
		// Left-handed depth maps z = near to 0 and z = far to 1; equal planes make this divide by
		// zero.
		double rmlN = 1f / (zFarPlane - zNearPlane);

		double4x4 result;
		result.X = new double4(2 / width, 0, 0, 0);
		result.Y = new double4(0, 2 / height, 0, 0);
		result.Z = new double4(0, 0, rmlN, 0);
		result.W = new double4(0, 0, -rmlN * zNearPlane, 1);

		return result;
	}

	/// <summary>
	/// Creates an orthographic projection matrix from off-center bounds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateOrthographicOffCenter(
		double left,
		double right,
		double bottom,
		double top,
		double zNearPlane,
		double zFarPlane
	)
	{
		// Equal left/right or top/bottom values give infinite scale; no check is made.
		double rmlX = 1.0 / (right - left);
		double rmlY = 1.0 / (top - bottom);
		double rmlN = 1.0 / (zNearPlane - zFarPlane);

		double4x4 result;
		// rmlX + rmlX is 2/(right-left); W.X recentres so that left maps to -1 and right maps to
		// +1.
		result.X = new double4(rmlX + rmlX, 0, 0, 0);
		result.Y = new double4(0, rmlY + rmlY, 0, 0);
		result.Z = new double4(0, 0, rmlN, 0);
		result.W = new double4(
			-(left + right) * rmlX,
			-(top + bottom) * rmlY,
			rmlN * zNearPlane,
			1
		);

		return result;
	}

	/// <summary>
	/// Creates a left-handed orthographic projection matrix from off-center bounds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateOrthographicOffCenterLeftHanded(
		double left,
		double right,
		double bottom,
		double top,
		double zNearPlane,
		double zFarPlane
	)
	{
		double rmlX = 1.0 / (right - left);
		double rmlY = 1.0 / (top - bottom);
		double rmlN = 1.0 / (zFarPlane - zNearPlane);

		double4x4 result;
		result.X = new double4(rmlX + rmlX, 0, 0, 0);
		result.Y = new double4(0, rmlY + rmlY, 0, 0);
		result.Z = new double4(0, 0, rmlN, 0);
		result.W = new double4(-(left + right) * rmlX, -(top + bottom) * rmlY, -rmlN * zNearPlane, 1);

		return result;
	}

	/// <summary>
	/// Creates a perspective projection matrix from width, height, and plane distances.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspective(
		double width,
		double height,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		// Both distances must be positive and near strictly less than far; far may be positive
		// infinity.
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double near2 = nearPlaneDistance + nearPlaneDistance;
		// For an infinite far plane the limit of far/(near-far) is -1, used directly to avoid
		// inf/inf = NaN. Example: near 1, far 100 gives zRange of about -1.0101.
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? -1 : farPlaneDistance / (nearPlaneDistance - farPlaneDistance);

		double4x4 result;
		result.X = new double4(near2 / width, 0, 0, 0);
		result.Y = new double4(0, near2 / height, 0, 0);
		// The -1 in the W column copies -z into clip w, which gives the perspective divide for a
		// right-handed view.
		result.Z = new double4(0, 0, zRange, -1);
		result.W = new double4(0, 0, zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a left-handed perspective projection matrix from width, height, and plane distances.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspectiveLeftHanded(
		double width,
		double height,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double near2 = nearPlaneDistance + nearPlaneDistance;
		// Left-handed: the infinite-far limit is +1, and +z goes into clip w.
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? 1 : farPlaneDistance / (farPlaneDistance - nearPlaneDistance);

		double4x4 result;
		result.X = new double4(near2 / width, 0, 0, 0);
		result.Y = new double4(0, near2 / height, 0, 0);
		result.Z = new double4(0, 0, zRange, 1);
		result.W = new double4(0, 0, -zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a perspective projection matrix from field of view.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspectiveFieldOfView(
		double fieldOfView,
		double aspectRatio,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(fieldOfView, 0, nameof(fieldOfView));
		// The field of view must lie strictly between 0 and pi so that Tan of half the angle is
		// finite and positive. Example: fov pi/2 gives yScale 1.
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(fieldOfView, Math.PI, nameof(fieldOfView));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double yScale = 1.0 / double.Tan(fieldOfView * 0.5);
		// aspectRatio is width over height and is not checked; zero gives an infinite xScale.
		double xScale = yScale / aspectRatio;
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? -1 : farPlaneDistance / (nearPlaneDistance - farPlaneDistance);

		double4x4 result;
		result.X = new double4(xScale, 0, 0, 0);
		result.Y = new double4(0, yScale, 0, 0);
		result.Z = new double4(0, 0, zRange, -1);
		result.W = new double4(0, 0, zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a left-handed perspective projection matrix from field of view.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspectiveFieldOfViewLeftHanded(
		double fieldOfView,
		double aspectRatio,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(fieldOfView, 0, nameof(fieldOfView));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(fieldOfView, Math.PI, nameof(fieldOfView));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double yScale = 1.0 / double.Tan(fieldOfView * 0.5);
		double xScale = yScale / aspectRatio;
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? 1 : farPlaneDistance / (farPlaneDistance - nearPlaneDistance);

		double4x4 result;
		result.X = new double4(xScale, 0, 0, 0);
		result.Y = new double4(0, yScale, 0, 0);
		result.Z = new double4(0, 0, zRange, 1);
		result.W = new double4(0, 0, -zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a perspective projection matrix from off-center bounds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspectiveOffCenter(
		double left,
		double right,
		double bottom,
		double top,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double near2 = nearPlaneDistance + nearPlaneDistance;
		double rmlX = 1 / (right - left);
		double rmlY = 1 / (top - bottom);
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? -1 : farPlaneDistance / (nearPlaneDistance - farPlaneDistance);

		double4x4 result;
		result.X = new double4(near2 * rmlX, 0, 0, 0);
		result.Y = new double4(0, near2 * rmlY, 0, 0);
		// The off-center shift sits in row Z, because it is multiplied by z before the divide by
		// w.
		result.Z = new double4((left + right) * rmlX, (top + bottom) * rmlY, zRange, -1);
		result.W = new double4(0, 0, zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a left-handed perspective projection matrix from off-center bounds.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreatePerspectiveOffCenterLeftHanded(
		double left,
		double right,
		double bottom,
		double top,
		double nearPlaneDistance,
		double farPlaneDistance
	)
	{
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(nearPlaneDistance, 0, nameof(nearPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(farPlaneDistance, 0, nameof(farPlaneDistance));
		ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(nearPlaneDistance, farPlaneDistance, nameof(nearPlaneDistance));

		double near2 = nearPlaneDistance + nearPlaneDistance;
		double rmlX = 1 / (right - left);
		double rmlY = 1 / (top - bottom);
		double zRange = double.IsPositiveInfinity(farPlaneDistance) ? 1 : farPlaneDistance / (farPlaneDistance - nearPlaneDistance);

		double4x4 result;
		result.X = new double4(near2 * rmlX, 0, 0, 0);
		result.Y = new double4(0, near2 * rmlY, 0, 0);
		result.Z = new double4(-(left + right) * rmlX, -(top + bottom) * rmlY, zRange, 1);
		result.W = new double4(0, 0, -zRange * nearPlaneDistance, 0);

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the X axis.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationX(double radians)
	{
		(double sin, double cos) = double.SinCos(radians);

		double4x4 result;
		result.X = double4.UnitX;
		result.Y = new double4(0, cos, sin, 0);
		result.Z = new double4(0, -sin, cos, 0);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the X axis centered at the specified point.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationX(double radians, double3 centerPoint)
	{
		(double sin, double cos) = double.SinCos(radians);

		// The translation keeps centerPoint fixed: it equals centerPoint minus centerPoint
		// rotated, in the row-vector convention.
		double y = centerPoint.Y * (1 - cos) + centerPoint.Z * sin;
		double z = centerPoint.Z * (1 - cos) - centerPoint.Y * sin;

		double4x4 result;
		result.X = double4.UnitX;
		result.Y = new double4(0, cos, sin, 0);
		result.Z = new double4(0, -sin, cos, 0);
		result.W = new double4(0, y, z, 1);

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the Y axis.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationY(double radians)
	{
		(double sin, double cos) = double.SinCos(radians);

		double4x4 result;
		// Rotation about Y puts -sin in X.Z so that a positive angle turns +Z toward +X, as a
		// right-handed rotation does.
		result.X = new double4(cos, 0, -sin, 0);
		result.Y = double4.UnitY;
		result.Z = new double4(sin, 0, cos, 0);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the Y axis centered at the specified point.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationY(double radians, double3 centerPoint)
	{
		(double sin, double cos) = double.SinCos(radians);

		double x = centerPoint.X * (1 - cos) - centerPoint.Z * sin;
		double z = centerPoint.Z * (1 - cos) + centerPoint.X * sin;

		double4x4 result;
		result.X = new double4(cos, 0, -sin, 0);
		result.Y = double4.UnitY;
		result.Z = new double4(sin, 0, cos, 0);
		result.W = new double4(x, 0, z, 1);

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the Z axis.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationZ(double radians)
	{
		(double sin, double cos) = double.SinCos(radians);

		double4x4 result;
		result.X = new double4(cos, sin, 0, 0);
		result.Y = new double4(-sin, cos, 0, 0);
		result.Z = double4.UnitZ;
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a rotation matrix around the Z axis centered at the specified point.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateRotationZ(double radians, double3 centerPoint)
	{
		(double sin, double cos) = double.SinCos(radians);

		double x = centerPoint.X * (1 - cos) + centerPoint.Y * sin;
		double y = centerPoint.Y * (1 - cos) - centerPoint.X * sin;

		double4x4 result;
		result.X = new double4(cos, sin, 0, 0);
		result.Y = new double4(-sin, cos, 0, 0);
		result.Z = double4.UnitZ;
		result.W = new double4(x, y, 0, 1);

		return result;
	}

	/// <summary>
	/// Creates a uniform scaling matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateScale(double scaleX, double scaleY, double scaleZ)
	{
		double4x4 result;
		result.X = new double4(scaleX, 0, 0, 0);
		result.Y = new double4(0, scaleY, 0, 0);
		result.Z = new double4(0, 0, scaleZ, 0);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a uniform scaling matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateScale(double3 scales)
	{
		double4x4 result;
		result.X = new double4(scales.X, 0, 0, 0);
		result.Y = new double4(0, scales.Y, 0, 0);
		result.Z = new double4(0, 0, scales.Z, 0);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a uniform scaling matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateScale(double scale)
	{
		double4x4 result;
		result.X = new double4(scale, 0, 0, 0);
		result.Y = new double4(0, scale, 0, 0);
		result.Z = new double4(0, 0, scale, 0);
		result.W = double4.UnitW;

		return result;
	}

	/// <summary>
	/// Creates a translation matrix from a translation vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateTranslation(double3 position)
	{
		double4x4 result;
		result.X = double4.UnitX;
		result.Y = double4.UnitY;
		result.Z = double4.UnitZ;
		result.W = new double4(position, 1);

		return result;
	}

	/// <summary>
	/// Creates a translation matrix from translation components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateTranslation(double positionX, double positionY, double positionZ)
	{
		double4x4 result;
		result.X = double4.UnitX;
		result.Y = double4.UnitY;
		result.Z = double4.UnitZ;
		result.W = new double4(positionX, positionY, positionZ, 1);

		return result;
	}

	/// <summary>
	/// Creates a world matrix from position and orientation vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 CreateWorld(double3 position, double3 forward, double3 up)
	{
		// Unlike the look matrices this keeps the basis as rows and the position unchanged, so it
		// places an object rather than inverting a camera.
		double3 zaxis = double3.Normalize(-forward);
		double3 xaxis = double3.Normalize(double3.Cross(up, zaxis));
		double3 yaxis = double3.Cross(zaxis, xaxis);

		double4x4 result;
		result.X = new double4(xaxis, 0);
		result.Y = new double4(yaxis, 0);
		result.Z = new double4(zaxis, 0);
		result.W = new double4(position, 1);

		return result;
	}

	/// <summary>
	/// Linearly interpolates between two matrices.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Lerp(double4x4 a, double4x4 b, double amount)
	{
		double4x4 result;
		// Interpolation is element by element, so lerping two rotations does not in general give a
		// rotation.
		result.X = double4.Lerp(a.X, b.X, amount);
		result.Y = double4.Lerp(a.Y, b.Y, amount);
		result.Z = double4.Lerp(a.Z, b.Z, amount);
		result.W = double4.Lerp(a.W, b.W, amount);

		return result;
	}

	/// <summary>
	/// Transforms a matrix by a quaternion rotation.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Transform(double4x4 value, doubleQuat rotation)
	{
		// Compute rotation matrix.
		double x2 = rotation.X + rotation.X;
		// The doubled components fold the factor 2 of the rotation formulas into the products
		// below.
		double y2 = rotation.Y + rotation.Y;
		double z2 = rotation.Z + rotation.Z;

		double wx2 = rotation.W * x2;
		double wy2 = rotation.W * y2;
		double wz2 = rotation.W * z2;
		double xx2 = rotation.X * x2;
		double xy2 = rotation.X * y2;
		double xz2 = rotation.X * z2;
		double yy2 = rotation.Y * y2;
		double yz2 = rotation.Y * z2;
		double zz2 = rotation.Z * z2;

		double q11 = 1.0 - yy2 - zz2;
		double q21 = xy2 - wz2;
		double q31 = xz2 + wy2;

		double q12 = xy2 + wz2;
		double q22 = 1.0 - xx2 - zz2;
		double q32 = yz2 - wx2;

		double q13 = xz2 - wy2;
		double q23 = yz2 + wx2;
		double q33 = 1.0 - xx2 - yy2;

		double4x4 result;
		// Each row of value is multiplied by the 3x3 rotation; the W components pass through
		// unchanged, so translation in row W also gets rotated.
		result.X = new double4(
			value.X.X * q11 + value.X.Y * q21 + value.X.Z * q31,
			value.X.X * q12 + value.X.Y * q22 + value.X.Z * q32,
			value.X.X * q13 + value.X.Y * q23 + value.X.Z * q33,
			value.X.W
		);
		result.Y = new double4(
			value.Y.X * q11 + value.Y.Y * q21 + value.Y.Z * q31,
			value.Y.X * q12 + value.Y.Y * q22 + value.Y.Z * q32,
			value.Y.X * q13 + value.Y.Y * q23 + value.Y.Z * q33,
			value.Y.W
		);
		result.Z = new double4(
			value.Z.X * q11 + value.Z.Y * q21 + value.Z.Z * q31,
			value.Z.X * q12 + value.Z.Y * q22 + value.Z.Z * q32,
			value.Z.X * q13 + value.Z.Y * q23 + value.Z.Z * q33,
			value.Z.W
		);
		result.W = new double4(
			value.W.X * q11 + value.W.Y * q21 + value.W.Z * q31,
			value.W.X * q12 + value.W.Y * q22 + value.W.Z * q32,
			value.W.X * q13 + value.W.Y * q23 + value.W.Z * q33,
			value.W.W
		);

		return result;
	}

	/// <summary>
	/// Transforms a vector by this matrix.
	/// </summary>
	public static double4 Transform(double4x4 matrix, double4 vector) => Multiply(matrix, vector);

	/// <summary>
	/// Returns the transpose of a matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Transpose(double4x4 matrix)
		=> TransposeKernel(matrix);

	/// <summary>
	/// Calculates the determinant for this matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly double GetDeterminant()
	{
		// Cofactor expansion along the first row, reusing six 2x2 minors of rows Z and W.
		double m11 = this.X.X, m12 = this.X.Y, m13 = this.X.Z, m14 = this.X.W;
		double m21 = this.Y.X, m22 = this.Y.Y, m23 = this.Y.Z, m24 = this.Y.W;
		double m31 = this.Z.X, m32 = this.Z.Y, m33 = this.Z.Z, m34 = this.Z.W;
		double m41 = this.W.X, m42 = this.W.Y, m43 = this.W.Z, m44 = this.W.W;

		double det1 = m33 * m44 - m34 * m43;
		double det2 = m32 * m44 - m34 * m42;
		double det3 = m32 * m43 - m33 * m42;
		double det4 = m31 * m44 - m34 * m41;
		double det5 = m31 * m43 - m33 * m41;
		double det6 = m31 * m42 - m32 * m41;

		return m11 * (m22 * det1 - m23 * det2 + m24 * det3) -
			   m12 * (m21 * det1 - m23 * det4 + m24 * det5) +
			   m13 * (m21 * det2 - m22 * det4 + m24 * det6) -
			   m14 * (m21 * det3 - m22 * det5 + m23 * det6);
	}

	/// <summary>
	/// Adds two matrices.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Add(double4x4 a, double4x4 b) => a + b;

	/// <summary>
	/// Multiplies two matrices.
	/// </summary>
	public static double4x4 Multiply(double4x4 a, double4x4 b) => a * b;

	/// <summary>
	/// Transforms a vector by a matrix.
	/// </summary>
	public static double4 Multiply(double4x4 matrix, double4 vector)
		=> new double4(
			vector.X * matrix.X.X + vector.Y * matrix.Y.X + vector.Z * matrix.Z.X + vector.W * matrix.W.X,
			vector.X * matrix.X.Y + vector.Y * matrix.Y.Y + vector.Z * matrix.Z.Y + vector.W * matrix.W.Y,
			vector.X * matrix.X.Z + vector.Y * matrix.Y.Z + vector.Z * matrix.Z.Z + vector.W * matrix.W.Z,
			vector.X * matrix.X.W + vector.Y * matrix.Y.W + vector.Z * matrix.Z.W + vector.W * matrix.W.W
		);

	/// <summary>
	/// Multiplies a matrix by a scalar.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Multiply(double4x4 a, double b) => a * b;

	/// <summary>
	/// Negates a matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Negate(double4x4 value) => -value;

	/// <summary>
	/// Subtracts one matrix from another.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 Subtract(double4x4 a, double4x4 b) => a - b;

	/// <summary>
	/// Transforms a vector by a matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4 operator *(double4x4 matrix, double4 vector)
		=> Multiply(matrix, vector);

	/// <summary>
	/// Negates a matrix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double4x4 operator -(double4x4 value)
	{
		double4x4 result;
		result.X = -value.X;
		result.Y = -value.Y;
		result.Z = -value.Z;
		result.W = -value.W;

		return result;
	}

	public static double4x4 Unpack(scoped in float4x4 vector, Func<float, double> elementConverter)
	{
		MatrixPack.Pack<float, float4x4, double, double4x4>(in vector, out double4x4 result, elementConverter);
		return result;
	}

	/// <summary>
	/// The element count and length checks are left to MatrixPack.Pack.
	/// </summary>
	public static void Unpack(scoped in ReadOnlySpan<float4x4> source, Span<double4x4> destination, Func<float, double> elementConverter)
	{
		MatrixPack.Pack<float, float4x4, double, double4x4>(source, destination, elementConverter);
	}

	public static double4x4 Unpack(scoped in float4x4 vector)
	{
		// Widening float to double is exact, so this overload loses nothing.
		return Unpack(in vector, f => (double)f);
	}

	public static void Unpack(scoped in ReadOnlySpan<float4x4> source, Span<double4x4> destination)
	{
		Unpack(in source, destination, f => (double)f);
	}

	internal class DebugView(double4x4 m)
	{
		public double4 X => m.X;
		public double4 Y => m.Y;
		public double4 Z => m.Z;
		public double4 W => m.W;
	}

	/// <summary>
	/// The sixteen attributes give each element its own XML attribute; Translation is excluded with
	/// XmlIgnore so that W is not written twice.
	/// </summary>
	[XmlAttribute]
	public double M11 { readonly get => X.X; set => X.X = value; }
	[XmlAttribute]
	public double M12 { readonly get => X.Y; set => X.Y = value; }
	[XmlAttribute]
	public double M13 { readonly get => X.Z; set => X.Z = value; }
	[XmlAttribute]
	public double M14 { readonly get => X.W; set => X.W = value; }
	[XmlAttribute]
	public double M21 { readonly get => Y.X; set => Y.X = value; }
	[XmlAttribute]
	public double M22 { readonly get => Y.Y; set => Y.Y = value; }
	[XmlAttribute]
	public double M23 { readonly get => Y.Z; set => Y.Z = value; }
	[XmlAttribute]
	public double M24 { readonly get => Y.W; set => Y.W = value; }
	[XmlAttribute]
	public double M31 { readonly get => Z.X; set => Z.X = value; }
	[XmlAttribute]
	public double M32 { readonly get => Z.Y; set => Z.Y = value; }
	[XmlAttribute]
	public double M33 { readonly get => Z.Z; set => Z.Z = value; }
	[XmlAttribute]
	public double M34 { readonly get => Z.W; set => Z.W = value; }
	[XmlAttribute]
	public double M41 { readonly get => W.X; set => W.X = value; }
	[XmlAttribute]
	public double M42 { readonly get => W.Y; set => W.Y = value; }
	[XmlAttribute]
	public double M43 { readonly get => W.Z; set => W.Z = value; }
	[XmlAttribute]
	public double M44 { readonly get => W.W; set => W.W = value; }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static ref readonly Halves WideVector(scoped in double4x4 value)
		=> ref Unsafe.As<double4x4, Halves>(ref Unsafe.AsRef(in value));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static Vector256<double> CrossProduct(Vector256<double> a, Vector256<double> b)
	{
		// Rotates the lanes as (y,z,x) and (z,x,y) and leaves lane 3 in place, so the result is a
		// x b in xyz and a.w*b.w - a.w*b.w = 0 in lane 3 for finite input.
		Vector256<double> rotA = Vector256.ShuffleNative(a, Vector256.Create(1L, 2L, 0L, 3L));
		Vector256<double> rotB = Vector256.ShuffleNative(a, Vector256.Create(2L, 0L, 1L, 3L));
		Vector256<double> rotC = Vector256.ShuffleNative(b, Vector256.Create(1L, 2L, 0L, 3L));
		Vector256<double> rotD = Vector256.ShuffleNative(b, Vector256.Create(2L, 0L, 1L, 3L));

		return rotA * rotD - rotB * rotC;
	}

	/// <summary>
	/// Inverts a matrix. Returns false and fills the result with NaN when the determinant is near zero.
	/// </summary>
	internal static bool InvertKernel(scoped in double4x4 matrix, out double4x4 result)
	{
		double m11 = matrix.X.X, m12 = matrix.X.Y, m13 = matrix.X.Z, m14 = matrix.X.W;
		double m21 = matrix.Y.X, m22 = matrix.Y.Y, m23 = matrix.Y.Z, m24 = matrix.Y.W;
		double m31 = matrix.Z.X, m32 = matrix.Z.Y, m33 = matrix.Z.Z, m34 = matrix.Z.W;
		double m41 = matrix.W.X, m42 = matrix.W.Y, m43 = matrix.W.Z, m44 = matrix.W.W;

		double det1 = m33 * m44 - m34 * m43;
		double det2 = m32 * m44 - m34 * m42;
		double det3 = m32 * m43 - m33 * m42;
		double det4 = m31 * m44 - m34 * m41;
		double det5 = m31 * m43 - m33 * m41;
		double det6 = m31 * m42 - m32 * m41;

		// c0..c3 are the cofactors of the first row; they give both the determinant by expansion
		// along row 1 and the first column of the inverse, so the same values are reused in
		// r00..r30.
		double c0 = (m22 * det1 - m23 * det2 + m24 * det3);
		double c1 = -(m21 * det1 - m23 * det4 + m24 * det5);
		double c2 = (m21 * det2 - m22 * det4 + m24 * det6);
		double c3 = -(m21 * det3 - m22 * det5 + m23 * det6);

		double det = m11 * c0 + m12 * c1 + m13 * c2 + m14 * c3;

		// Only a determinant whose magnitude is below the smallest subnormal double counts as
		// singular, which in practice means exactly zero; nearly singular input still inverts and
		// can give huge entries.
		if (double.Abs(det) < double.Epsilon)
		{
			// On failure every entry is NaN, so callers that ignore the return value get NaN
			// rather than a silently wrong matrix.
			double4 nanRow = new(double.NaN);

			result.X = nanRow;
			result.Y = nanRow;
			result.Z = nanRow;
			result.W = nanRow;

			return false;
		}

		double invDet = 1.0 / det;

		double r00 = c0 * invDet;
		double r10 = c1 * invDet;
		double r20 = c2 * invDet;
		double r30 = c3 * invDet;

		// The inverse is the adjugate (transposed cofactors) times 1/det, so each r value in row
		// i, column j comes from the cofactor of element (j, i), with signs alternating as
		// (-1)^(i+j).
		double r01 = -(m12 * det1 - m13 * det2 + m14 * det3) * invDet;
		double r11 = (m11 * det1 - m13 * det4 + m14 * det5) * invDet;
		double r21 = -(m11 * det2 - m12 * det4 + m14 * det6) * invDet;
		double r31 = (m11 * det3 - m12 * det5 + m13 * det6) * invDet;

		// temp variables for det2X1
		double t1 = m23 * m44 - m24 * m43;
		double t2 = m21 * m44 - m24 * m41;
		double t3 = m21 * m43 - m23 * m41;
		double t4 = m22 * m44 - m24 * m42;
		double t5 = m22 * m43 - m23 * m42;
		double t6 = m21 * m42 - m22 * m41;

		// t1..t6 are 2x2 minors of rows Y and W, needed for the cofactors of row Z; det1..det6
		// cover rows Z and W only.
		double r02 = (m12 * t1 - m13 * t4 + m14 * t5) * invDet;
		double r12 = -(m11 * t1 - m13 * t2 + m14 * t3) * invDet;
		double r22 = (m11 * t4 - m12 * t2 + m14 * t6) * invDet;
		double r32 = -(m11 * t5 - m12 * t3 + m13 * t6) * invDet;

		// The last column uses minors of rows Y and Z, computed inline instead of cached because
		// each is used only here.
		double r03 = -(m12 * (m23 * m34 - m24 * m33) - m13 * (m22 * m34 - m24 * m32) + m14 * (m22 * m33 - m23 * m32)) * invDet;
		double r13 = (m11 * (m23 * m34 - m24 * m33) - m13 * (m21 * m34 - m24 * m31) + m14 * (m21 * m33 - m23 * m31)) * invDet;
		double r23 = -(m11 * (m22 * m34 - m24 * m32) - m12 * (m21 * m34 - m24 * m31) + m14 * (m21 * m32 - m22 * m31)) * invDet;
		double r33 = (m11 * (m22 * m33 - m23 * m32) - m12 * (m21 * m33 - m23 * m31) + m13 * (m21 * m32 - m22 * m31)) * invDet;

		result.X = new double4(r00, r01, r02, r03);
		result.Y = new double4(r10, r11, r12, r13);
		result.Z = new double4(r20, r21, r22, r23);
		result.W = new double4(r30, r31, r32, r33);

		return true;
	}

	/// <summary>
	/// Row-major data helper.
	/// </summary>
	private readonly partial struct Rows
	{
		public Rows(Vector256<double> x, Vector256<double> y, Vector256<double> z, Vector256<double> w) => (X, Y, Z, W) = (x, y, z, w);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public Vector256<double> Transform(Vector256<double> row)
		{
			// Computes row times matrix: the weighted sum of the four rows, which is how a row of
			// the left operand is multiplied by this matrix.
			Vector256<double> s = X * row.GetElement(0);
			// MultiplyAddEstimate may or may not fuse, so the last bits can differ between
			// hardware.
			s = Vector256.MultiplyAddEstimate(Y, Vector256.Create(row.GetElement(1)), s);
			s = Vector256.MultiplyAddEstimate(Z, Vector256.Create(row.GetElement(2)), s);
			s = Vector256.MultiplyAddEstimate(W, Vector256.Create(row.GetElement(3)), s);

			return s;
		}
	}

	private readonly partial struct Halves
	{
		public Halves(Vector512<double> lo, Vector512<double> hi) => (Lo, Hi) = (lo, hi);
	}
}
