#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SwingTwistConstraintPart_ClampSwingTwist</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SwingTwistConstraintPart_ClampSwingTwist")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SwingTwistConstraintPart_ClampSwingTwist(global::Ellatix.JoltApi.SwingTwistConstraintPart self, ref global::Ellatix.Numerics.floatQuat swing, ref global::Ellatix.Numerics.floatQuat twist, out uint clampedAxis)
            {
                clampedAxis = default;
                fixed (uint* __clampedAxis = &clampedAxis)
                {
                    fixed (global::Ellatix.Numerics.floatQuat* __twist = &twist)
                    {
                        fixed (global::Ellatix.Numerics.floatQuat* __swing = &swing)
                        {
                            __PInvoke(self, __swing, __twist, __clampedAxis);
                        }
                    }
                }
            }
        }
    }
}
