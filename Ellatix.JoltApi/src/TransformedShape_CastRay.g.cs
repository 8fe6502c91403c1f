#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>TransformedShape_CastRay</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "TransformedShape_CastRay")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial global::Ellatix.Bool8 TransformedShape_CastRay(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, ref global::Ellatix.JoltApi.RayCastResult hit)
            {
                global::Ellatix.Bool8 __retVal;
                fixed (global::Ellatix.JoltApi.RayCastResult* __hit = &hit)
                {
                    fixed (global::Ellatix.JoltApi.RRayCast* __ray = &ray)
                    {
                        __retVal = __PInvoke(self, __ray, __hit);
                    }
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>TransformedShape_CastRay_2</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "TransformedShape_CastRay_2")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint TransformedShape_CastRay_2(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, global::Ellatix.JoltApi.RayCastSettings rayCastSettings, global::Ellatix.JoltApi.RayCastResult* buffer, uint capacity, global::Ellatix.JoltApi.ShapeFilter shapeFilter)
            {
                uint __retVal;
                fixed (global::Ellatix.JoltApi.RRayCast* __ray = &ray)
                {
                    __retVal = __PInvoke(self, __ray, rayCastSettings, buffer, capacity, shapeFilter);
                }

                return __retVal;
            }

            /// <summary>
            /// Generated from <c>TransformedShape_CastRayClosest</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "TransformedShape_CastRayClosest")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial uint TransformedShape_CastRayClosest(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, global::Ellatix.JoltApi.RayCastSettings rayCastSettings, out global::Ellatix.JoltApi.RayCastResult result, global::Ellatix.JoltApi.ShapeFilter shapeFilter)
            {
                result = default;
                uint __retVal;
                fixed (global::Ellatix.JoltApi.RayCastResult* __result = &result)
                {
                    fixed (global::Ellatix.JoltApi.RRayCast* __ray = &ray)
                    {
                        __retVal = __PInvoke(self, __ray, rayCastSettings, __result, shapeFilter);
                    }
                }

                return __retVal;
            }
        }
    }
}
