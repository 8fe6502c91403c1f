#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetVertices</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetVertices")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetVertices(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetFaces</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetFaces")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetFaces(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetEdgeConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetEdgeConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetEdgeConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetDihedralBendConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetDihedralBendConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetDihedralBendConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetVolumeConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetVolumeConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetVolumeConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetSkinnedConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetSkinnedConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetSkinnedConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetInvBindMatrices</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetInvBindMatrices")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetInvBindMatrices(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetRodStretchShearConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetRodStretchShearConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetRodStretchShearConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_GetRodBendTwistConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_GetRodBendTwistConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_GetRodBendTwistConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult)
            {
                outResult = default;
                fixed (global::Ellatix.JoltApi.NativeSpanView* __outResult = &outResult)
                {
                    __PInvoke(self, __outResult);
                }
            }
        }
    }
}
