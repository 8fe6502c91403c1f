using System.Numerics;

namespace Valdetor.sim
{
    public partial class PID<T> where T : struct, IFloatingPoint<T>
    {
        /// <summary>Clears the integral, the last error and feedback and the last terms.</summary>
        public void Reset()
        {
            p = T.Zero;
            i = T.Zero;
            d = T.Zero;
            eLast = T.Zero;
            fbLast = T.Zero;
            ds = T.Zero;
        }
    }
}
