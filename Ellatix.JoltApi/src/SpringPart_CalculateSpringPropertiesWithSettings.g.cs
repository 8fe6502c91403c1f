#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SpringPart_CalculateSpringPropertiesWithSettings</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithSettings")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SpringPart_CalculateSpringPropertiesWithSettings(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, global::Ellatix.JoltApi.SpringSettings springSettings, out float effectiveMass)
            {
                effectiveMass = default;
                fixed (float* __effectiveMass = &effectiveMass)
                {
                    __PInvoke(self, deltaTime, invEffectiveMass, bias, c, springSettings, __effectiveMass);
                }
            }
        }
    }
}
