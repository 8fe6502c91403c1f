#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>StreamOut_Write_3</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "StreamOut_Write_3")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void StreamOut_Write_3(global::Ellatix.JoltApi.StreamOut self, in global::Ellatix.Numerics.double4x4 vec)
            {
                fixed (global::Ellatix.Numerics.double4x4* __vec = &vec)
                {
                    __PInvoke(self, __vec);
                }
            }
        }
    }
}
