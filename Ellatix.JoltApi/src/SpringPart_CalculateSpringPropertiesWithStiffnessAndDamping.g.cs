#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, float stiffness, float damping, out float effectiveMass)
            {
                effectiveMass = default;
                fixed (float* __effectiveMass = &effectiveMass)
                {
                    __PInvoke(self, deltaTime, invEffectiveMass, bias, c, stiffness, damping, __effectiveMass);
                }
            }
        }
    }
}
