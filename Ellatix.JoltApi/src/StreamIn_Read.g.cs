#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>StreamIn_Read</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "StreamIn_Read")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void StreamIn_Read(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.float3 vec)
            {
                vec = default;
                fixed (global::Ellatix.Numerics.float3* __vec = &vec)
                {
                    __PInvoke(self, __vec);
                }
            }

            /// <summary>
            /// Generated from <c>StreamIn_Read_2</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "StreamIn_Read_2")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void StreamIn_Read_2(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.double3 vec)
            {
                vec = default;
                fixed (global::Ellatix.Numerics.double3* __vec = &vec)
                {
                    __PInvoke(self, __vec);
                }
            }

            /// <summary>
            /// Generated from <c>StreamIn_Read_3</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "StreamIn_Read_3")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void StreamIn_Read_3(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.double4x4 vec)
            {
                vec = default;
                fixed (global::Ellatix.Numerics.double4x4* __vec = &vec)
                {
                    __PInvoke(self, __vec);
                }
            }
        }
    }
}
