#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_GetFace</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_GetFace")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_GetFace(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, out uint outInRange, out global::Ellatix.JoltApi.SoftBodySharedSettings.Face outResult)
            {
                outInRange = default;
                outResult = default;
                fixed (global::Ellatix.JoltApi.SoftBodySharedSettings.Face* __outResult = &outResult)
                {
                    fixed (uint* __outInRange = &outInRange)
                    {
                        __PInvoke(self, index, __outInRange, __outResult);
                    }
                }
            }
        }
    }
}
