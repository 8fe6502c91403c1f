/*
 * Holds the gains and integral limits of a PID controller that works with any IFloatingPoint value
 * type. The values come either from a PIDParams bundle or from five separate arguments, and both
 * of those constructors call Reset after assigning them. PIDParams groups the same values so a
 * configuration can be passed around; its s field is not read by the PID(PIDParams) constructor.
 */
using System.Numerics;

namespace Valdetor.sim
{
    /// <summary>
    /// A simple parametric PID controller.
    /// </summary>
    public partial class PID<T> where T : struct, IFloatingPoint<T>
    {
        /// <summary>
        /// Leaves every field at its default (zero) and does not call Reset.
        /// </summary>
        public PID() { }

        public PID(PIDParams<T> pars) {
            this.kP = pars.p;
            this.kI = pars.i;
            this.kD = pars.d;
            this.iMin = pars.iMin;
            this.iMax = pars.iMax;
            Reset();
        }

        public PID(T p, T i, T d, T iMin, T iMax) {
            kP = p;
            kI = i;
            kD = d;
            
            this.iMin = iMin;
            this.iMax = iMax;
            Reset();
        }

        public T kP;
        public T kI;
        public T kD;


        public T iMin;
        public T iMax;

        public T ds;

        protected T p;
        protected T i;
        protected T eLast;
        protected T d;
        protected T fbLast;
    }

    public struct PIDParams<T> where T : struct, IFloatingPoint<T>
    {
        public T p;
        public T i;
        public T d;

        public T iMin;
        public T iMax;

        public T s;

        /// <summary>
        /// An explicit parameterless constructor, so new PIDParams&lt;T&gt;() sets every field to
        /// its default zero value.
        /// </summary>
        public PIDParams() {
            p = default;
            i = default;
            d = default;
            iMin = default;
            iMax = default;
            s = default;
        }
    }
}
