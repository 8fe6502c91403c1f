#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>Sphere_Overlaps_2</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "Sphere_Overlaps_2")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial global::Ellatix.Bool8 Sphere_Overlaps_2(global::Ellatix.JoltApi.Sphere self, in global::Ellatix.JoltApi.AABox other)
            {
                global::Ellatix.Bool8 __retVal;
                fixed (global::Ellatix.JoltApi.AABox* __other = &other)
                {
                    __retVal = __PInvoke(self, __other);
                }

                return __retVal;
            }
        }
    }
}
