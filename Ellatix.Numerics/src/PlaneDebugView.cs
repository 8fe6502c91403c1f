/*
 * Holds a plane and re-exposes its Normal, D and ToString by forwarding each call to the stored
 * instance, which is never replaced.
 */
namespace Ellatix.Numerics
{
    internal class PlaneDebugView<TSelf, TVectorType, T>
        where TSelf : IPlane<TSelf, TVectorType, T>
    {
        private IPlane<TSelf, TVectorType, T> _plane;

        public PlaneDebugView(IPlane<TSelf, TVectorType, T> p)
        {
            _plane = p;
        }

        public TVectorType Normal => _plane.Normal;
        public T D => _plane.D;

        public override string ToString() => _plane.ToString();
    }
}
