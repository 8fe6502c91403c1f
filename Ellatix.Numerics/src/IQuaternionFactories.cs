/*
 * Declares the static factories a quaternion type must offer to build itself from an axis and
 * angle, yaw, pitch and roll, or a 4x4 matrix.
 */
namespace Ellatix.Numerics
{
    public interface IQuaternionFactories<TSelf,T,TVector3,TMatrix4x4>
        where TSelf : IQuaternionFactories<TSelf, T, TVector3, TMatrix4x4>
    {
        static abstract TSelf CreateFromAxisAngle(TVector3 axis, T angle);
        static abstract TSelf CreateFromYawPitchRoll(T yaw, T pitch, T roll);
        static abstract TSelf CreateFromRotationMatrix(TMatrix4x4 matrix);
    }
}
