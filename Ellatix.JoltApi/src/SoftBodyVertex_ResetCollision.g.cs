#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodyVertex_ResetCollision</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyVertex_ResetCollision")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyVertex_ResetCollision(ref global::Ellatix.JoltApi.SoftBodyVertex self)
            {
                fixed (global::Ellatix.JoltApi.SoftBodyVertex* __self = &self)
                {
                    __PInvoke(__self);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyVertex_MarkCCDContact</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyVertex_MarkCCDContact")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyVertex_MarkCCDContact(ref global::Ellatix.JoltApi.SoftBodyVertex self, uint bodyID, in global::Ellatix.JoltApi.Plane contactPlane)
            {
                fixed (global::Ellatix.JoltApi.Plane* __contactPlane = &contactPlane)
                {
                    fixed (global::Ellatix.JoltApi.SoftBodyVertex* __self = &self)
                    {
                        __PInvoke(__self, bodyID, __contactPlane);
                    }
                }
            }
        }
    }
}
