#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodySharedSettings_AddFace</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodySharedSettings_AddFace")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodySharedSettings_AddFace(global::Ellatix.JoltApi.SoftBodySharedSettings self, in global::Ellatix.JoltApi.SoftBodySharedSettings.Face face)
            {
                fixed (global::Ellatix.JoltApi.SoftBodySharedSettings.Face* __face = &face)
                {
                    __PInvoke(self, __face);
                }
            }
        }
    }
}
