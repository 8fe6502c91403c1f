using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics
{

    public partial struct double3x2 : IMatrix<double3x2, double>, IFormattable
    {
        /// <summary>
        /// Gets or sets the element at the specified row and column.
        /// </summary>
        /// <param name="row">The row index.</param>
        /// <param name="column">The column index.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="row"/> is outside the matrix.</exception>
        public double this[int row, int column]
        {
            // The uint cast turns negative rows into large values, so a single compare rejects
            // both ends of the range.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            readonly get
            {
                if ((uint)row >= RowCount)
                    throw new ArgumentOutOfRangeException(nameof(row));
                // Treats X, Y and Z as consecutive rows, so the struct must keep them as its first
                // three fields in that order. The column index is checked by the double2 indexer,
                // not here.
                return Unsafe.Add(ref Unsafe.AsRef(in X), row)[column];
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // The check must come before Unsafe.Add, which would otherwise write past the
                // struct.
                if ((uint)row >= RowCount)
                    throw new ArgumentOutOfRangeException(nameof(row));
                Unsafe.Add(ref X, row)[column] = value;
            }
        }

        /// <summary>
        /// Creates a matrix from its six elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public double3x2(double m11, double m12, double m21, double m22, double m31, double m32)
        {
            // Each row is one double2: X holds m11 and m12, Y holds m21 and m22, Z (the
            // translation) holds m31 and m32.
            X = new double2(m11, m12);
            Y = new double2(m21, m22);
            Z = new double2(m31, m32);
        }

        /// <summary>
        /// Creates a matrix from the first six elements of the specified span.
        /// </summary>
        /// <param name="span">The source elements.</param>
        /// <exception cref="ArgumentOutOfRangeException">The span holds fewer than six elements.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public double3x2(ReadOnlySpan<double> span)
        {
            // ReadUnaligned does no bounds check, so this guard is the only thing preventing a
            // read past the span's end (6 doubles = 48 bytes).
            if (span.Length < 6)
                throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 6.");
            // Copies the first six values in row-major order; extra elements are ignored.
            this = Unsafe.ReadUnaligned<double3x2>(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span)));
        }

        /// <summary>
        /// Converts a single precision matrix into a double precision matrix.
        /// </summary>
        /// <param name="vector">The source matrix.</param>
        /// <param name="elementConverter">The conversion applied to each element.</param>
        /// <returns>The converted matrix.</returns>
        public static double3x2 Unpack(in float3x2 vector, System.Func<float, double> elementConverter)
        {
            // Each of the six elements goes through elementConverter.
            MatrixPack.Pack<float, float3x2, double, double3x2>(vector, out double3x2 destination, elementConverter);
            return destination;
        }

        /// <summary>
        /// Converts a span
        /// </summary>
        /// <param name="source">The source matrices.</param>
        /// <param name="destination">The destination matrices.</param>
        /// <param name="elementConverter">The conversion applied to each element.</param>
        public static void Unpack(in ReadOnlySpan<float3x2> source, Span<double3x2> destination, System.Func<float, double> elementConverter)
        {
            // Converts element by element between the spans; length rules are those of
            // MatrixPack.Pack.
            MatrixPack.Pack(source, destination, elementConverter);
        }

        /// <summary>
        /// Converts a single precision matrix into a double precision matrix.
        /// </summary>
        /// <param name="vector">The source matrix.</param>
        /// <returns>The converted matrix.</returns>
        public static double3x2 Unpack(in float3x2 vector)
        {
            // Identity conversion: float to double is exact, so no value changes.
            return Unpack(vector, d => d);
        }

        /// <summary>
        /// Converts a span
        /// </summary>
        /// <param name="source">The source matrices.</param>
        /// <param name="destination">The destination matrices.</param>
        public static void Unpack(in ReadOnlySpan<float3x2> source, Span<double3x2> destination)
        {
            // Widens every matrix with the identity conversion.
            Unpack(source, destination, d => d);
        }

        /// <summary>
        /// Returns a span over the six elements of the matrix.
        /// </summary>
        public Span<double> AsSpan()
            => MemoryMarshal.CreateSpan(ref Unsafe.As<double3x2, double>(ref this), 6);

        /// <summary>
        /// Returns a read-only span over the six elements of the matrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public readonly ReadOnlySpan<double> AsReadOnlySpan()
            => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<double3x2, double>(ref Unsafe.AsRef(in this)), 6);

        /// <summary>
        /// Returns a boolean indicating whether this matrix is equivalent to the specified object.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns><see langword="true" /> if this matrix is equivalent to the specified object; <see langword="false" /> otherwise.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is double3x2 o && Equals(o);

        /// <summary>
        /// Returns a boolean indicating whether this matrix is equal to another matrix.
        /// </summary>
        /// <param name="other">The matrix to compare with.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public readonly bool Equals(double3x2 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

        /// <summary>
        /// Combines the same three rows that Equals compares, so equal matrices hash alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

        /// <summary>
        /// Format and provider are passed to each row, so a format string like "F2" applies per
        /// element.
        /// </summary>
        public readonly string ToString(string? format, IFormatProvider? formatProvider)
            => $"{{ X:{X.ToString(format, formatProvider)}, Y:{Y.ToString(format, formatProvider)}, Z:{Z.ToString(format, formatProvider)} }}";

        /// <summary>
        /// Uses each row's default formatting and the current culture.
        /// </summary>
        public override readonly string ToString() => $"{{ X:{X}, Y:{Y}, Z:{Z} }}";

        /// <summary>
        /// Adds two matrices together.
        /// </summary>
        /// <param name="a">The first source matrix.</param>
        /// <param name="b">The second source matrix.</param>
        /// <returns>The resulting matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Add(double3x2 a, double3x2 b) => a + b;

        /// <summary>
        /// Creates a matrix from the specified span.
        /// </summary>
        /// <param name="span">The source elements.</param>
        /// <exception cref="ArgumentOutOfRangeException">Span length has to be sufficient.</exception>
        /// <returns>The created matrix.</returns>
        static double3x2 IMatrix<double3x2, double>.Create(ReadOnlySpan<double> span) => new(span);



        /// <summary>
        /// Deconstructs the matrix into its individual rows.
        /// </summary>
        /// <param name="x">The first row of the matrix.</param>
        /// <param name="y">The second row of the matrix.</param>
        /// <param name="z">The third row of the matrix.</param>
        public readonly void Deconstruct(out double2 x, out double2 y, out double2 z)
            => (x, y, z) = (X, Y, Z);

        /// <summary>
        /// Returns the identity matrix.
        /// </summary>
        public static double3x2 Identity
        {
            // Zero translation and unit axes, so transforming by it leaves points unchanged.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => new() { X = double2.UnitX, Y = double2.UnitY, Z = double2.Zero };
        }

        /// <summary>
        /// The size in bytes of a single component.
        /// </summary>
        public static int ComponentSize => 8;

        /// <summary>
        /// The number of rows of the matrix.
        /// </summary>
        public static int RowCount => 3;

        /// <summary>
        /// The number of columns of the matrix.
        /// </summary>
        public static int ColumnCount => 2;

        /// <summary>
        /// The translation component of the matrix.
        /// </summary>
        [XmlIgnore]
        public double2 Translation
        {
            // Translation is just the Z row; setting it leaves the linear part unchanged.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            readonly get => Z;
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set => Z = value;
        }

        /// <summary>
        /// Creates a matrix for rotating points around the origin.
        /// </summary>
        /// <param name="radians">The amount of rotation, in radians.</param>
        /// <returns>A matrix for rotating points around the origin.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateRotation(double radians)
        {
            // Folds the angle into [-π, π] so the exact-angle checks below cover every turn.
            // Example: 3π/2 becomes -π/2 and takes the 270 degree branch.
            radians = double.Ieee754Remainder(radians, 2 * double.Pi);

            double c, s;
            // Angles within RotationEpsilon of a right angle get exact 0 and ±1, so SinCos
            // rounding cannot leave tiny values such as 6e-17 where a zero belongs.
            if (radians > -RotationEpsilon && radians < RotationEpsilon)
            {
                // Exact case for zero rotation.
                c = 1;
                s = 0;
            }
            else if (radians > double.Pi / 2 - RotationEpsilon
                  && radians < double.Pi / 2 + RotationEpsilon)
            {
                // Exact case for 90 degree rotation.
                c = 0;
                s = 1;
            }
            else if (radians < -double.Pi + RotationEpsilon
                  || radians > double.Pi - RotationEpsilon)
            {
                // Exact case for 180 degree rotation.
                c = -1;
                s = 0;
            }
            else if (radians > -double.Pi / 2 - RotationEpsilon
                  && radians < -double.Pi / 2 + RotationEpsilon)
            {
                // Exact case for 270 degree rotation.
                c = 0;
                s = -1;
            }
            else
            {
                // Arbitrary rotation.
                (s, c) = double.SinCos(radians);
            }

            // Row-vector convention: a point (x, y) maps to (x·c − y·s, x·s + y·c), a
            // counter-clockwise turn for positive radians in a y-up frame.
            return new double3x2(
                c, s,
                -s, c,
                0, 0);
        }

        /// <summary>
        /// Creates a matrix for rotating points around the specified position.
        /// </summary>
        /// <param name="radians">The amount of rotation, in radians.</param>
        /// <param name="centerPoint">The center point of rotation.</param>
        /// <returns>A matrix for rotating points around the specified position.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateRotation(double radians, double2 centerPoint)
        {
            // Same folding and exact-angle snapping as the overload without a center point.
            radians = double.Ieee754Remainder(radians, 2 * double.Pi);

            double c, s;
            if (radians > -RotationEpsilon && radians < RotationEpsilon)
            {
                // Exact case for zero rotation.
                c = 1;
                s = 0;
            }
            else if (radians > double.Pi / 2 - RotationEpsilon
                  && radians < double.Pi / 2 + RotationEpsilon)
            {
                // Exact case for 90 degree rotation.
                c = 0;
                s = 1;
            }
            else if (radians < -double.Pi + RotationEpsilon
                  || radians > double.Pi - RotationEpsilon)
            {
                // Exact case for 180 degree rotation.
                c = -1;
                s = 0;
            }
            else if (radians > -double.Pi / 2 - RotationEpsilon
                  && radians < -double.Pi / 2 + RotationEpsilon)
            {
                // Exact case for 270 degree rotation.
                c = 0;
                s = -1;
            }
            else
            {
                // Arbitrary rotation.
                (s, c) = double.SinCos(radians);
            }

            // tx and ty keep centerPoint fixed. Example: center (1, 0) at 90° gives c = 0, s = 1,
            // so tx = 1, ty = −1, and (1, 0) maps back to (1, 0). The 1f literal widens to exactly
            // 1.0.
            double tx = (centerPoint.X * (1f - c)) + (centerPoint.Y * s);
            double ty = (centerPoint.Y * (1f - c)) - (centerPoint.X * s);

            return new double3x2(
                c, s,
                -s, c,
                tx, ty);
        }

        /// <summary>
        /// Creates a matrix that scales along the x and y axes.
        /// </summary>
        /// <param name="scales">Scale values along the x and y axes.</param>
        /// <returns>A scaling matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateScale(double2 scales)
            => new(
                scales.X, 0,
                0, scales.Y,
                0, 0);

        /// <summary>
        /// Creates a matrix that scales along the x and y axes.
        /// </summary>
        /// <param name="scaleX">Scale value along the x axis.</param>
        /// <param name="scaleY">Scale value along the y axis.</param>
        /// <returns>A scaling matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateScale(double scaleX, double scaleY)
        => new(
            scaleX, 0,
            0, scaleY,
            0, 0);


        /// <summary>
        /// Creates a matrix that scales uniformly with the given scale value.
        /// </summary>
        /// <param name="scale">The uniform scale to use.</param>
        /// <returns>A scaling matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateScale(double scale)
            => new(
                scale, 0,
                0, scale,
                0, 0);

        /// <summary>
        /// Creates a matrix that skews by specified values.
        /// </summary>
        /// <param name="radiansX">The X angle of skew.</param>
        /// <param name="radiansY">The Y angle of skew.</param>
        /// <returns>A skewing matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateSkew(double radiansX, double radiansY)
            => new(
                1, double.Tan(radiansY),
                double.Tan(radiansX), 1,
                0, 0);

        /// <summary>
        /// Creates a matrix that skews by specified values and has the given center point.
        /// </summary>
        /// <param name="radiansX">The X angle of skew.</param>
        /// <param name="radiansY">The Y angle of skew.</param>
        /// <param name="centerPoint">The center point.</param>
        /// <returns>A skewing matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateSkew(double radiansX, double radiansY, double2 centerPoint)
        {
            // Tangents grow without bound as an angle nears ±π/2, making the skew extreme there.
            double tx = double.Tan(radiansX);
            double ty = double.Tan(radiansY);

            // Offsets chosen so that centerPoint maps onto itself: x' = x + y·tx + dx equals x
            // when y is the center's Y.
            double dx = -centerPoint.Y * tx;
            double dy = -centerPoint.X * ty;

            return new double3x2(
                1, ty,
                tx, 1,
                dx, dy);
        }

        /// <summary>
        /// Creates a matrix for translation from a vector.
        /// </summary>
        /// <param name="position">The amount to translate in each axis.</param>
        /// <returns>A translation matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateTranslation(double2 position)
            => new()
            {
                X = double2.UnitX,
                Y = double2.UnitY,
                Z = position
            };

        /// <summary>
        /// Creates a matrix for translation from scalars.
        /// </summary>
        /// <param name="positionX">The amount to translate on the X axis.</param>
        /// <param name="positionY">The amount to translate on the Y axis.</param>
        /// <returns>A translation matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 CreateTranslation(double positionX, double positionY)
            => new()
            {
                X = double2.UnitX,
                Y = double2.UnitY,
                Z = new double2(positionX, positionY)
            };

        /// <summary>
        /// Attempts to invert the specified matrix.
        /// </summary>
        /// <param name="matrix">The source matrix.</param>
        /// <param name="result">The destination matrix.</param>
        /// <returns>
        /// <see langword="true"/> if the source matrix could be inverted; <see langword="false"/> otherwise.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Invert(double3x2 matrix, out double3x2 result)
        {
            // Only the 2x2 linear part decides invertibility; the translation row does not affect
            // it.
            var det = (matrix.X.X * matrix.Y.Y) - (matrix.Y.X * matrix.X.Y);
            // double.Epsilon is the smallest positive double, so in practice only an exactly zero
            // determinant (or a NaN-free underflow to zero) fails here.
            if (double.Abs(det) < double.Epsilon)
            {
                // Fills result with NaN so an ignored false return cannot pass for a valid matrix.
                result.X = result.Y = result.Z = new double2(double.NaN);
                return false;
            }

            // The upper rows are the 2x2 inverse. The last row is minus the old translation
            // multiplied by that inverse, which undoes the translation.
            var invDet = 1 / det;
            result = new double3x2(
                    matrix.Y.Y * invDet, -matrix.X.Y * invDet,
                    -matrix.Y.X * invDet, matrix.X.X * invDet,
                    (matrix.Y.X * matrix.Z.Y - matrix.Z.X * matrix.Y.Y) * invDet,
                    (matrix.Z.X * matrix.X.Y - matrix.X.X * matrix.Z.Y) * invDet);

            // At this point result times matrix gives the identity, up to rounding.
            return true;
        }

        /// <summary>
        /// Linearly interpolates between the corresponding components in the specified matrices.
        /// </summary>
        /// <param name="a">The first matrix.</param>
        /// <param name="b">The second matrix.</param>
        /// <param name="amount">The relative weighting of the second matrix.</param>
        /// <returns>The interpolated matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Lerp(double3x2 a, double3x2 b, double amount)
            => new()
            {
                X = double2.Lerp(a.X, b.X, amount),
                Y = double2.Lerp(a.Y, b.Y, amount),
                Z = double2.Lerp(a.Z, b.Z, amount)
            };



        /// <summary>
        /// Calculates the determinant for this matrix.
        /// </summary>
        /// <remarks>
        /// The determinant is calculated by expanding the matrix with a third column whose values are (0,0,1).
        /// </remarks>
        /// <returns>The determinant.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public readonly double GetDeterminant()
        {
            // There isn't actually any such thing as a determinant for a non-square matrix,
            // but this 3x2 type is really just an optimization of a 3x3 where we happen to
            // know the rightmost column is always (0, 0, 1).
            var determinant = (X.X * Y.Y) - (Y.X * X.Y);
            // Zero means the transform collapses the plane onto a line or a point and cannot be
            // inverted. A negative value means it mirrors.
            return determinant;
        }

        /// <summary>
        /// Applies the specified matrix to the specified vector.
        /// </summary>
        /// <param name="matrix">The source matrix.</param>
        /// <param name="vector">The source vector.</param>
        /// <returns>The transformed vector.</returns>
        public static double3 Multiply(double3x2 matrix, double2 vector)
            => new(
                double2.Dot(matrix.X, vector),
                double2.Dot(matrix.Y, vector),
                double2.Dot(matrix.Z, vector));

        /// <summary>
        /// Same composition as operator *; the order of arguments matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Multiply(double3x2 a, double3x2 b) => a * b;

        /// <summary>
        /// Scales all six elements, including the translation.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Multiply(double3x2 a, double b) => a * b;

        /// <summary>
        /// Negates all six elements, including the translation.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Negate(double3x2 value) => -value;

        /// <summary>
        /// Element-wise subtraction.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 Subtract(double3x2 a, double3x2 b) => a - b;

        /// <summary>
        /// Multiplies two matrices together.
        /// </summary>
        /// <param name="left">The first source matrix.</param>
        /// <param name="right">The second source matrix.</param>
        /// <returns>The resulting matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 operator *(double3x2 left, double3x2 right)
            => new(
                left.X.X * right.X.X + left.X.Y * right.Y.X,
                left.X.X * right.X.Y + left.X.Y * right.Y.Y,
                left.Y.X * right.X.X + left.Y.Y * right.Y.X,
                left.Y.X * right.X.Y + left.Y.Y * right.Y.Y,
                left.Z.X * right.X.X + left.Z.Y * right.Y.X + right.Z.X,
                left.Z.X * right.X.Y + left.Z.Y * right.Y.Y + right.Z.Y);

        /// <summary>
        /// Gives the same result as Multiply(matrix, vector).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3 operator *(double3x2 matrix, double2 vector) => double3x2.Multiply(matrix, vector);

        /// <summary>
        /// Negates the specified matrix by multiplying all its values by -1.
        /// </summary>
        /// <param name="value">The matrix.</param>
        /// <returns>The negated matrix.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double3x2 operator -(double3x2 value)
            => new() { X = -value.X, Y = -value.Y, Z = -value.Z };

        /// <summary>
        /// M11 through M32 expose each element by name so the XmlSerializer can write them as
        /// attributes. Translation is XmlIgnore because M31 and M32 already carry the same values.
        /// </summary>
        [XmlAttribute]
        public double M11
        {
            readonly get => X.X;
            set => X.X = value;
        }

        [XmlAttribute]
        public double M12
        {
            readonly get => X.Y;
            set => X.Y = value;
        }

        [XmlAttribute]
        public double M21
        {
            readonly get => Y.X;
            set => Y.X = value;
        }

        [XmlAttribute]
        public double M22
        {
            readonly get => Y.Y;
            set => Y.Y = value;
        }

        [XmlAttribute]
        public double M31
        {
            readonly get => Z.X;
            set => Z.X = value;
        }

        [XmlAttribute]
        public double M32
        {
            readonly get => Z.Y;
            set => Z.Y = value;
        }

        /// <summary>
        /// Debugger display wrapper that shows the three rows; it holds its own copy, taken at
        /// construction.
        /// </summary>
        internal class DebugView
        {
            private double3x2 _matrix;

            public DebugView(double3x2 m)
            {
                _matrix = m;
            }

            public double2 X => _matrix.X;
            public double2 Y => _matrix.Y;
            public double2 Z => _matrix.Z;
        }
    }
}
