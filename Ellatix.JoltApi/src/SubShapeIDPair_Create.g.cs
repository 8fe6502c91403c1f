#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SubShapeIDPair_Create</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_Create")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SubShapeIDPair_Create(out global::Ellatix.JoltApi.SubShapeIDPair outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __outResult = &outResult)
                {
                    __PInvoke(__outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_Create_2</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_Create_2")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SubShapeIDPair_Create_2(uint body1ID, uint subShapeID1, uint body2ID, uint subShapeID2, out global::Ellatix.JoltApi.SubShapeIDPair outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __outResult = &outResult)
                {
                    __PInvoke(body1ID, subShapeID1, body2ID, subShapeID2, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_GetBody1ID</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_GetBody1ID")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint SubShapeIDPair_GetBody1ID(ref global::Ellatix.JoltApi.SubShapeIDPair self)
            {
                uint __retVal;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __self = &self)
                {
                    __retVal = __PInvoke(__self);
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_GetSubShapeID1</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_GetSubShapeID1")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint SubShapeIDPair_GetSubShapeID1(ref global::Ellatix.JoltApi.SubShapeIDPair self)
            {
                uint __retVal;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __self = &self)
                {
                    __retVal = __PInvoke(__self);
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_GetBody2ID</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_GetBody2ID")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint SubShapeIDPair_GetBody2ID(ref global::Ellatix.JoltApi.SubShapeIDPair self)
            {
                uint __retVal;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __self = &self)
                {
                    __retVal = __PInvoke(__self);
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_GetSubShapeID2</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_GetSubShapeID2")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint SubShapeIDPair_GetSubShapeID2(ref global::Ellatix.JoltApi.SubShapeIDPair self)
            {
                uint __retVal;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __self = &self)
                {
                    __retVal = __PInvoke(__self);
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>SubShapeIDPair_GetHash</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SubShapeIDPair_GetHash")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial ulong SubShapeIDPair_GetHash(ref global::Ellatix.JoltApi.SubShapeIDPair self)
            {
                ulong __retVal;
                fixed (global::Ellatix.JoltApi.SubShapeIDPair* __self = &self)
                {
                    __retVal = __PInvoke(__self);
                }

                return __retVal;
            }
        }
    }
}
