#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodyUpdateContext_SetCenterOfMassTransform</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyUpdateContext_SetCenterOfMassTransform")]
            [global::System.Runtime.InteropServices.SuppressGCTransitionAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyUpdateContext_SetCenterOfMassTransform(global::Ellatix.JoltApi.SoftBodyUpdateContext self, in global::Ellatix.Numerics.float4x4 value)
            {
                fixed (global::Ellatix.Numerics.float4x4* __value = &value)
                {
                    __PInvoke(self, __value);
                }
            }
        }
    }
}
