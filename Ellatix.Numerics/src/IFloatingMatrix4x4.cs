/*
 * Declares the contract for a 4x4 floating matrix over a component type, with 3- and 4-component
 * vectors and a quaternion type as companions. Beyond the IMatrix basics it requires arithmetic
 * operators, transforms of 4-component vectors, inversion and decomposition, and static factories
 * for rotation, scale, translation, camera, projection and viewport matrices. Most camera and
 * projection factories come in pairs, one of them left-handed.
 */
using System.Diagnostics.Contracts;

namespace Ellatix.Numerics
{
    /// <summary>
    /// Represents a 4x4 matrix.
    /// </summary>
    public interface IFloatingMatrix4x4<TSelf, TComponent,TVector3,TVector4,TQuaternion>
    : IMatrix<TSelf, TComponent>
        , System.IEquatable<TSelf>
        , System.IFormattable
        where TSelf : IFloatingMatrix4x4<TSelf, TComponent, TVector3, TVector4,TQuaternion>
    {
        /// <summary>
        /// Translation is a 3-component vector, while the matrix multiplies 4-component vectors.
        /// </summary>
        abstract TVector3 Translation { get; }
        abstract TComponent GetDeterminant();

        /// <summary>
        /// Unlike the 3x2 contract, the operators are declared here directly rather than inherited
        /// from System.Numerics operator interfaces; the scalar product takes the component only on
        /// the right.
        /// </summary>
        static abstract TSelf operator +(TSelf left, TSelf right);
        static abstract TSelf operator -(TSelf left, TSelf right);
        static abstract TSelf operator -(TSelf value);
        static abstract TSelf operator *(TSelf left, TSelf right);
        static abstract TSelf operator *(TSelf left, TComponent right);
        static abstract TVector4 operator *(TSelf matrix, TVector4 vector);
        static abstract TVector4 Multiply(TSelf matrix, TVector4 vector);
        static abstract TSelf Lerp(TSelf a, TSelf b, TComponent amount);
        static abstract TSelf Transpose(TSelf matrix);
        /// <summary>
        /// Transform takes a quaternion rotation and returns a matrix, so TQuaternion is used
        /// beyond the factories that build from quaternions.
        /// </summary>
        static abstract TSelf Transform(TSelf value, TQuaternion rotation);
        /// <summary>
        /// Invert and Decompose report success through their bool, so callers must check it before
        /// trusting the out values.
        /// </summary>
        static abstract bool Invert(TSelf matrix, out TSelf result);
        static abstract bool Decompose(TSelf matrix, out TVector3 scale, out TQuaternion rotation, out TVector3 translation);
        static abstract TSelf CreateBillboard(TVector3 objectPosition, TVector3 cameraPosition, TVector3 cameraUpVector, TVector3 cameraForwardVector);
        /// <summary>
        /// The constrained form takes a rotateAxis and an objectForwardVector in place of the
        /// camera up vector.
        /// </summary>
        static abstract TSelf CreateConstrainedBillboard(TVector3 objectPosition, TVector3 cameraPosition, TVector3 rotateAxis, TVector3 cameraForwardVector, TVector3 objectForwardVector);
        static abstract TSelf CreateFromAxisAngle(TVector3 axis, TComponent angle);
        static abstract TSelf CreateFromQuaternion(TQuaternion quaternion);
        static abstract TSelf CreateFromYawPitchRoll(TComponent yaw, TComponent pitch, TComponent roll);
        /// <summary>
        /// LookAt factories aim at a target point, LookTo factories along a direction; each has a
        /// left-handed twin.
        /// </summary>
        static abstract TSelf CreateLookAt(TVector3 cameraPosition, TVector3 cameraTarget, TVector3 cameraUpVector);
        static abstract TSelf CreateLookAtLeftHanded(TVector3 cameraPosition, TVector3 cameraTarget, TVector3 cameraUpVector);
        static abstract TSelf CreateLookTo(TVector3 cameraPosition, TVector3 cameraDirection, TVector3 cameraUpVector);
        static abstract TSelf CreateLookToLeftHanded(TVector3 cameraPosition, TVector3 cameraDirection, TVector3 cameraUpVector);
        /// <summary>
        /// Off-center projections take explicit left, right, bottom and top bounds instead of a
        /// width and height or a field of view and aspect ratio.
        /// </summary>
        static abstract TSelf CreateOrthographic(TComponent width, TComponent height, TComponent zNearPlane, TComponent zFarPlane);
        static abstract TSelf CreateOrthographicOffCenter(TComponent left, TComponent right, TComponent bottom, TComponent top, TComponent zNearPlane, TComponent zFarPlane);
        static abstract TSelf CreateOrthographicOffCenterLeftHanded(TComponent left, TComponent right, TComponent bottom, TComponent top, TComponent zNearPlane, TComponent zFarPlane);
        static abstract TSelf CreatePerspective(TComponent width, TComponent height, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        static abstract TSelf CreatePerspectiveLeftHanded(TComponent width, TComponent height, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        static abstract TSelf CreatePerspectiveFieldOfView(TComponent fieldOfView, TComponent aspectRatio, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        static abstract TSelf CreatePerspectiveFieldOfViewLeftHanded(TComponent fieldOfView, TComponent aspectRatio, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        static abstract TSelf CreatePerspectiveOffCenter(TComponent left, TComponent right, TComponent bottom, TComponent top, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        static abstract TSelf CreatePerspectiveOffCenterLeftHanded(TComponent left, TComponent right, TComponent bottom, TComponent top, TComponent nearPlaneDistance, TComponent farPlaneDistance);
        /// <summary>
        /// Each axis rotation has an overload that rotates about a given centerPoint.
        /// </summary>
        static abstract TSelf CreateRotationX(TComponent radians);
        static abstract TSelf CreateRotationX(TComponent radians, TVector3 centerPoint);
        static abstract TSelf CreateRotationY(TComponent radians);
        static abstract TSelf CreateRotationY(TComponent radians, TVector3 centerPoint);
        static abstract TSelf CreateRotationZ(TComponent radians);
        static abstract TSelf CreateRotationZ(TComponent radians, TVector3 centerPoint);
        /// <summary>
        /// Five scale overloads cover per-axis, vector and uniform scales, with centerPoint
        /// variants of the per-axis and uniform forms.
        /// </summary>
        static abstract TSelf CreateScale(TComponent xScale, TComponent yScale, TComponent zScale);
        static abstract TSelf CreateScale(TComponent xScale, TComponent yScale, TComponent zScale, TVector3 centerPoint);
        static abstract TSelf CreateScale(TVector3 scales);
        static abstract TSelf CreateScale(TComponent scale);
        static abstract TSelf CreateScale(TComponent scale, TVector3 centerPoint);
        static abstract TSelf CreateTranslation(TComponent xPosition, TComponent yPosition, TComponent zPosition);
        static abstract TSelf CreateTranslation(TVector3 position);
        /// <summary>
        /// Viewports take an x and y origin, a size and a depth range from minDepth to maxDepth.
        /// </summary>
        static abstract TSelf CreateViewport(TComponent x, TComponent y, TComponent width, TComponent height, TComponent minDepth, TComponent maxDepth);
        static abstract TSelf CreateViewportLeftHanded(TComponent x, TComponent y, TComponent width, TComponent height, TComponent minDepth, TComponent maxDepth);
        static abstract TSelf CreateWorld(TVector3 position, TVector3 forward, TVector3 up);

    }
}
