/*
 * Declares the contract for a 3x2 floating matrix: IMatrix basics, equality, formatting, a
 * determinant, a Translation, and rotation and skew factories. A 2-component vector times the
 * matrix gives a 3-component vector, through both the static Multiply and the operator from
 * IMultiplyOperators.
 */
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics
{
    /// <summary>
    /// Represents a 3x2 matrix.
    /// </summary>
    public interface IFloatingMatrix3x2<TSelf,TComponent,TVector2, TVector3>
        :  IMatrix<TSelf, TComponent>
        , System.IEquatable<TSelf>
        , System.IFormattable
        , System.Numerics.IMultiplyOperators<TSelf,TVector2,TVector3>
        where TSelf : IFloatingMatrix3x2<TSelf, TComponent,TVector2,TVector3>
    {
        // implementation
        static abstract TVector3 Multiply(TSelf matrix, TVector2 vector);
        abstract TVector2 Translation { get; }
        abstract TComponent GetDeterminant();
        /// <summary>
        /// Invert reports success through its bool, so callers must check it before using result.
        /// </summary>
        static abstract bool Invert(TSelf matrix, out TSelf result);
        static abstract TSelf CreateRotation(TComponent radians);
        static abstract TSelf CreateSkew(TComponent radiansX, TComponent radiansY);
        static abstract TSelf CreateSkew(TComponent radiansX, TComponent radiansY, TVector2 centerPoint);
        
    }
}
