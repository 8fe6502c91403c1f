#pragma warning disable
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawVertices</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVertices")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawVertexVelocities</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVertexVelocities")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawVertexVelocities(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawEdgeConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawEdgeConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawEdgeConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawRods</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRods")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawRods(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawRodStates</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRodStates")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawRodStates(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawRodBendTwistConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRodBendTwistConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawRodBendTwistConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawBendConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawBendConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawBendConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawVolumeConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVolumeConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawVolumeConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawSkinConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawSkinConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawSkinConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawLRAConstraints</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawLRAConstraints")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawLRAConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform, constraintColor);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_DrawPredictedBounds</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_DrawPredictedBounds")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_DrawPredictedBounds(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform)
            {
                fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                {
                    __PInvoke(self, renderer, __centerOfMassTransform);
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_SkinVertices</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_SkinVertices")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial void SoftBodyMotionProperties_SkinVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.Numerics.float4x4* jointMatrices, uint jointMatricesCount, global::Ellatix.Bool8 hardSkinAll, global::Ellatix.JoltApi.TempAllocator tempAllocator, out uint outBufferCheck)
            {
                outBufferCheck = default;
                fixed (uint* __outBufferCheck = &outBufferCheck)
                {
                    fixed (global::Ellatix.Numerics.float4x4* __centerOfMassTransform = &centerOfMassTransform)
                    {
                        __PInvoke(self, __centerOfMassTransform, jointMatrices, jointMatricesCount, hardSkinAll, tempAllocator, __outBufferCheck);
                    }
                }
            }

            /// <summary>
            /// Generated from <c>SoftBodyMotionProperties_ParallelUpdate</c>.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "SoftBodyMotionProperties_ParallelUpdate")]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Interop.LibraryImportGenerator", "10.0.13.2411")]
            [global::System.Runtime.CompilerServices.SkipLocalsInitAttribute]
            public static unsafe partial global::Ellatix.JoltApi.SoftBodyMotionProperties.Status SoftBodyMotionProperties_ParallelUpdate(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.SoftBodyUpdateContext context, in global::Ellatix.JoltApi.PhysicsSettings physicsSettings)
            {
                global::Ellatix.JoltApi.SoftBodyMotionProperties.Status __retVal;
                fixed (global::Ellatix.JoltApi.PhysicsSettings* __physicsSettings = &physicsSettings)
                {
                    __retVal = __PInvoke(self, context, __physicsSettings);
                }

                return __retVal;
            }
        }
    }
}
