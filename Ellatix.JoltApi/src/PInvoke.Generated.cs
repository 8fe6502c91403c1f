/*
 * Declares the managed entry points into the native "jolt" library for broad-phase queries,
 * characters and their contacts, contact listener callbacks and shape-versus-shape collision. Each
 * method is a static partial declaration whose body LibraryImport supplies; that body marshals the
 * arguments and calls the export named in EntryPoint, so the EntryPoint string, not the C# method
 * name, must match the native symbol. The declarations share no state. Most queries come in pairs:
 * one writes into a caller-supplied pointer with a capacity, and a Closest variant writes a single
 * result through an out parameter. Arguments marked in are passed by reference for reading, ref
 * lets native code change the caller's value, and out leaves the value for the native side to
 * write.
 */
namespace Ellatix.JoltApi
{
    public static partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Casts an axis-aligned box through the quad tree. The caller owns the result memory
            /// and must make buffer point to at least capacity BroadPhaseCastResult elements that
            /// stay valid for the call. This declaration spells the attribute
            /// LibraryImportAttribute while the rest use LibraryImport; both name the same
            /// attribute, so marshalling is identical.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "BroadPhaseQuadTree_CastAABox")]
            public static unsafe partial uint BroadPhaseQuadTree_CastAABox(global::Ellatix.JoltApi.BroadPhaseQuadTree self, in global::Ellatix.JoltApi.AABoxCast box, global::Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Closest variant of the quad-tree box cast: one BroadPhaseCastResult comes back
            /// through result instead of a buffer. Because result is out, the caller passes no
            /// initial value.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "BroadPhaseQuadTree_CastAABoxClosest")]
            public static unsafe partial uint BroadPhaseQuadTree_CastAABoxClosest(global::Ellatix.JoltApi.BroadPhaseQuadTree self, in global::Ellatix.JoltApi.AABoxCast box, out global::Ellatix.JoltApi.BroadPhaseCastResult result, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Casts a ray against the broad-phase query, using the same buffer and capacity
            /// contract as the box casts. The ray is passed with in, so it goes by reference and is
            /// not copied for the call.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImportAttribute("jolt", EntryPoint = "BroadPhaseQuery_CastRay")]
            public static unsafe partial uint BroadPhaseQuery_CastRay(global::Ellatix.JoltApi.BroadPhaseQuery self, in global::Ellatix.JoltApi.RayCast ray, global::Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Single-result form of the ray cast. The two filters are passed by value, matching
            /// the buffered overload, so both forms can share the same filter setup.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CastRayClosest")]
            public static unsafe partial uint BroadPhaseQuery_CastRayClosest(global::Ellatix.JoltApi.BroadPhaseQuery self, in global::Ellatix.JoltApi.RayCast ray, out global::Ellatix.JoltApi.BroadPhaseCastResult result, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Overlap test for a static box. Unlike the cast queries, the buffer holds plain uint
            /// values rather than BroadPhaseCastResult, so the caller must allocate capacity uints.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CollideAABox")]
            public static unsafe partial uint BroadPhaseQuery_CollideAABox(global::Ellatix.JoltApi.BroadPhaseQuery self, in global::Ellatix.JoltApi.AABox box, uint* buffer, uint capacity, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Box cast on the general broad-phase query, with the same signature shape as the
            /// quad-tree version but taking a BroadPhaseQuery as self.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CastAABox")]
            public static unsafe partial uint BroadPhaseQuery_CastAABox(global::Ellatix.JoltApi.BroadPhaseQuery self, in global::Ellatix.JoltApi.AABoxCast box, global::Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Closest box cast on the general query; it mirrors the quad-tree variant, with result
            /// written through out.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CastAABoxClosest")]
            public static unsafe partial uint BroadPhaseQuery_CastAABoxClosest(global::Ellatix.JoltApi.BroadPhaseQuery self, in global::Ellatix.JoltApi.AABoxCast box, out global::Ellatix.JoltApi.BroadPhaseCastResult result, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);


            /// <summary>
            /// Builds a CalculateSolverSteps value from a PhysicsSettings that is passed by
            /// reference with in and returned by value.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CalculateSolverSteps_Create")]
            public static unsafe partial global::Ellatix.JoltApi.CalculateSolverSteps CalculateSolverSteps_Create(in global::Ellatix.JoltApi.PhysicsSettings settings);


            /// <summary>
            /// Reads both the position and the rotation of a character in one native call through
            /// two out parameters. The Bool8 flag lockBodies is forwarded to the native side
            /// unchanged.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "Character_GetPositionAndRotation")]
            public static unsafe partial void Character_GetPositionAndRotation(global::Ellatix.JoltApi.Character self, out global::Ellatix.Numerics.float3 position, out global::Ellatix.Numerics.floatQuat rotation, global::Ellatix.Bool8 lockBodies);


            /// <summary>
            /// Checks a shape placed at position and rotation for the closest collision on a
            /// Character, pushing the query along movementDirection up to maxSeparationDistance and
            /// offset by baseOffset. The one hit is returned through out result.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "Character_CheckCollisionClosest")]
            public static unsafe partial uint Character_CheckCollisionClosest(global::Ellatix.JoltApi.Character self, global::Ellatix.Numerics.float3 position, global::Ellatix.Numerics.floatQuat rotation, global::Ellatix.Numerics.float3 movementDirection, float maxSeparationDistance, global::Ellatix.JoltApi.Shape shape, global::Ellatix.Numerics.float3 baseOffset, out global::Ellatix.JoltApi.CollideShapeResult result, global::Ellatix.Bool8 lockBodies);


            /// <summary>
            /// Sets the supporting volume of a character base from a Plane passed by reference with
            /// in.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterBase_SetSupportingVolume")]
            public static unsafe partial void CharacterBase_SetSupportingVolume(global::Ellatix.JoltApi.CharacterBase self, in global::Ellatix.JoltApi.Plane plane);


            /// <summary>
            /// Writes a CharacterContact to a StateRecorder. self is passed by ref, so native code
            /// works on the caller's struct in place rather than on a copy.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContact_SaveState")]
            public static unsafe partial void CharacterContact_SaveState(ref global::Ellatix.JoltApi.CharacterContact self, global::Ellatix.JoltApi.StateRecorder stream);


            /// <summary>
            /// Counterpart of SaveState. Since self is ref, the restored fields are written
            /// straight into the caller's CharacterContact; the caller needs a writable variable,
            /// not a temporary.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContact_RestoreState")]
            public static unsafe partial void CharacterContact_RestoreState(ref global::Ellatix.JoltApi.CharacterContact self, global::Ellatix.JoltApi.StateRecorder stream);


            /// <summary>
            /// Initializes a CharacterContactKey with no inputs; the key comes back through
            /// outResult.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_Create")]
            public static unsafe partial void CharacterContactKey_Create(out global::Ellatix.JoltApi.CharacterContactKey outResult);


            /// <summary>
            /// Builds a key from a body id and a sub-shape id given as uint values. The _2 suffix
            /// separates the export from the parameterless Create, because each entry point needs a
            /// distinct name.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_Create_2")]
            public static unsafe partial void CharacterContactKey_Create_2(uint bodyB, uint subShapeID, out global::Ellatix.JoltApi.CharacterContactKey outResult);


            /// <summary>
            /// Compares the body of self with that of other and returns a Bool8. self is ref and
            /// other is in, so neither key is copied.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_IsSameBody")]
            public static unsafe partial global::Ellatix.Bool8 CharacterContactKey_IsSameBody(ref global::Ellatix.JoltApi.CharacterContactKey self, in global::Ellatix.JoltApi.CharacterContactKey other);


            /// <summary>
            /// Returns a 64-bit hash of the key, which is taken by ref.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_GetHash")]
            public static unsafe partial ulong CharacterContactKey_GetHash(ref global::Ellatix.JoltApi.CharacterContactKey self);


            /// <summary>
            /// Saves the key to the recorder; it follows the same in-place ref convention as the
            /// CharacterContact state methods.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_SaveState")]
            public static unsafe partial void CharacterContactKey_SaveState(ref global::Ellatix.JoltApi.CharacterContactKey self, global::Ellatix.JoltApi.StateRecorder stream);


            /// <summary>
            /// Restores the key from the recorder directly into the caller's struct through ref.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactKey_RestoreState")]
            public static unsafe partial void CharacterContactKey_RestoreState(ref global::Ellatix.JoltApi.CharacterContactKey self, global::Ellatix.JoltApi.StateRecorder stream);


            /// <summary>
            /// Invokes a listener's body-velocity callback. linearVelocity and angularVelocity are
            /// ref, so the caller must pass initialized values, and any changes the native side
            /// makes land in the caller's variables.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnAdjustBodyVelocity")]
            public static unsafe partial void CharacterContactListener_OnAdjustBodyVelocity(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, global::Ellatix.JoltApi.Body body2, ref global::Ellatix.Numerics.float3 linearVelocity, ref global::Ellatix.Numerics.float3 angularVelocity);


            /// <summary>
            /// Asks the listener to validate a contact between a virtual character and a body and
            /// returns its Bool8 verdict. The contact is passed read-only with in.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnContactValidate")]
            public static unsafe partial global::Ellatix.Bool8 CharacterContactListener_OnContactValidate(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact);


            /// <summary>
            /// Notifies the listener that a contact was added. settings is ref, so changes the
            /// listener makes to CharacterContactSettings reach the caller.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnContactAdded")]
            public static unsafe partial void CharacterContactListener_OnContactAdded(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact, ref global::Ellatix.JoltApi.CharacterContactSettings settings);


            /// <summary>
            /// Same shape as OnContactAdded, for a contact that persists. settings is again ref, so
            /// the listener can adjust it in place.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnContactPersisted")]
            public static unsafe partial void CharacterContactListener_OnContactPersisted(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact, ref global::Ellatix.JoltApi.CharacterContactSettings settings);


            /// <summary>
            /// Validation callback for a contact between two characters; its signature matches the
            /// body version, and only the export differs.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnCharacterContactValidate")]
            public static unsafe partial global::Ellatix.Bool8 CharacterContactListener_OnCharacterContactValidate(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact);


            /// <summary>
            /// Character-versus-character counterpart of OnContactAdded, with settings open to
            /// change through ref.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnCharacterContactAdded")]
            public static unsafe partial void CharacterContactListener_OnCharacterContactAdded(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact, ref global::Ellatix.JoltApi.CharacterContactSettings settings);


            /// <summary>
            /// Character-versus-character counterpart of OnContactPersisted, with the same ref
            /// settings.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnCharacterContactPersisted")]
            public static unsafe partial void CharacterContactListener_OnCharacterContactPersisted(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.JoltApi.CharacterContact contact, ref global::Ellatix.JoltApi.CharacterContactSettings settings);


            /// <summary>
            /// Solve callback against a body, which is identified by the uint bodyID2 rather than
            /// by a handle. All inputs are passed by value; only newCharacterVelocity is ref, so
            /// the caller should seed it (for example with characterVelocity) before the call.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnContactSolve")]
            public static unsafe partial void CharacterContactListener_OnContactSolve(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, uint bodyID2, uint subShapeID2, global::Ellatix.Numerics.float3 contactPosition, global::Ellatix.Numerics.float3 contactNormal, global::Ellatix.Numerics.float3 contactVelocity, global::Ellatix.JoltApi.PhysicsMaterial contactMaterial, global::Ellatix.Numerics.float3 characterVelocity, ref global::Ellatix.Numerics.float3 newCharacterVelocity);


            /// <summary>
            /// Solve callback against another character. otherCharacter replaces bodyID2 from
            /// OnContactSolve; otherwise the parameters and the ref output are the same.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnCharacterContactSolve")]
            public static unsafe partial void CharacterContactListener_OnCharacterContactSolve(global::Ellatix.JoltApi.CharacterContactListener self, global::Ellatix.JoltApi.CharacterVirtual character, global::Ellatix.JoltApi.CharacterVirtual otherCharacter, uint subShapeID2, global::Ellatix.Numerics.float3 contactPosition, global::Ellatix.Numerics.float3 contactNormal, global::Ellatix.Numerics.float3 contactVelocity, global::Ellatix.JoltApi.PhysicsMaterial contactMaterial, global::Ellatix.Numerics.float3 characterVelocity, ref global::Ellatix.Numerics.float3 newCharacterVelocity);


            /// <summary>
            /// Runs an extended update for a virtual character over deltaTime with the given
            /// gravity. The settings struct is passed with in. All four filters and the
            /// TempAllocator are forwarded unchanged to the native side.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVirtual_ExtendedUpdate")]
            public static unsafe partial void CharacterVirtual_ExtendedUpdate(global::Ellatix.JoltApi.CharacterVirtual self, float deltaTime, global::Ellatix.Numerics.float3 gravity, in global::Ellatix.JoltApi.CharacterVirtual.ExtendedUpdateSettings settings, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter, global::Ellatix.JoltApi.BodyFilter bodyFilter, global::Ellatix.JoltApi.ShapeFilter shapeFilter, global::Ellatix.JoltApi.TempAllocator allocator);


            /// <summary>
            /// Closest-collision check for a virtual character. It has the same geometry parameters
            /// as the Character version, but adds broad-phase, object, body and shape filters after
            /// the out result.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVirtual_CheckCollisionClosest")]
            public static unsafe partial uint CharacterVirtual_CheckCollisionClosest(global::Ellatix.JoltApi.CharacterVirtual self, global::Ellatix.Numerics.float3 position, global::Ellatix.Numerics.floatQuat rotation, global::Ellatix.Numerics.float3 movementDirection, float maxSeparationDistance, global::Ellatix.JoltApi.Shape shape, global::Ellatix.Numerics.float3 baseOffset, out global::Ellatix.JoltApi.CollideShapeResult result, global::Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, global::Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter, global::Ellatix.JoltApi.BodyFilter bodyFilter, global::Ellatix.JoltApi.ShapeFilter shapeFilter);


            /// <summary>
            /// Returns the active contacts as a NativeSpanView through outResult. The view
            /// describes native memory, so it is read through the view rather than copied into
            /// managed arrays by this call.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetActiveContacts")]
            public static unsafe partial void CharacterVirtual_GetActiveContacts(global::Ellatix.JoltApi.CharacterVirtual self, out global::Ellatix.JoltApi.NativeSpanView outResult);


            /// <summary>
            /// Collides a character at centerOfMassTransform with the other characters known to the
            /// collision object, writing hits into a caller-owned buffer of at least capacity
            /// CollideShapeResult elements. The 4x4 transform is passed with in to avoid copying
            /// sixteen floats.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollision_CollideCharacter")]
            public static unsafe partial uint CharacterVsCharacterCollision_CollideCharacter(global::Ellatix.JoltApi.CharacterVsCharacterCollision self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.CollideShapeSettings collideShapeSettings, global::Ellatix.Numerics.float3 baseOffset, global::Ellatix.JoltApi.CollideShapeResult* buffer, uint capacity);


            /// <summary>
            /// Single-result form of CollideCharacter; the closest hit is written through out
            /// result instead of into a buffer.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollision_CollideCharacterClosest")]
            public static unsafe partial uint CharacterVsCharacterCollision_CollideCharacterClosest(global::Ellatix.JoltApi.CharacterVsCharacterCollision self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.CollideShapeSettings collideShapeSettings, global::Ellatix.Numerics.float3 baseOffset, out global::Ellatix.JoltApi.CollideShapeResult result);


            /// <summary>
            /// Sweeps a character along direction against the other characters, writing
            /// ShapeCastResult entries into the caller's buffer under the same capacity contract as
            /// CollideCharacter.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollision_CastCharacter")]
            public static unsafe partial uint CharacterVsCharacterCollision_CastCharacter(global::Ellatix.JoltApi.CharacterVsCharacterCollision self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.Numerics.float3 direction, global::Ellatix.JoltApi.ShapeCastSettings shapeCastSettings, global::Ellatix.Numerics.float3 baseOffset, global::Ellatix.JoltApi.ShapeCastResult* buffer, uint capacity);


            /// <summary>
            /// Closest form of the character sweep, with the same inputs and one ShapeCastResult
            /// through out.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollision_CastCharacterClosest")]
            public static unsafe partial uint CharacterVsCharacterCollision_CastCharacterClosest(global::Ellatix.JoltApi.CharacterVsCharacterCollision self, global::Ellatix.JoltApi.CharacterVirtual character, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.Numerics.float3 direction, global::Ellatix.JoltApi.ShapeCastSettings shapeCastSettings, global::Ellatix.Numerics.float3 baseOffset, out global::Ellatix.JoltApi.ShapeCastResult result);


            /// <summary>
            /// Returns the characters registered with the simple collision object as a
            /// NativeSpanView through out, with the same view semantics as GetActiveContacts.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollisionSimple_GetCharacters")]
            public static unsafe partial void CharacterVsCharacterCollisionSimple_GetCharacters(global::Ellatix.JoltApi.CharacterVsCharacterCollisionSimple self, out global::Ellatix.JoltApi.NativeSpanView outResult);


            /// <summary>
            /// Returns the early-out fraction of a point-collision result, with the struct passed
            /// by ref.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollidePointResult_GetEarlyOutFraction")]
            public static unsafe partial float CollidePointResult_GetEarlyOutFraction(ref global::Ellatix.JoltApi.CollidePointResult self);


            /// <summary>
            /// Returns the early-out fraction of a shape-collision result; it follows the same
            /// pattern as the point version.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollideShapeResult_GetEarlyOutFraction")]
            public static unsafe partial float CollideShapeResult_GetEarlyOutFraction(ref global::Ellatix.JoltApi.CollideShapeResult self);


            /// <summary>
            /// Returns a reversed copy of the result by value. self is ref but is only read, so the
            /// caller's struct stays the one originally passed.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollideShapeResult_Reversed")]
            public static unsafe partial global::Ellatix.JoltApi.CollideShapeResult CollideShapeResult_Reversed(ref global::Ellatix.JoltApi.CollideShapeResult self);


            /// <summary>
            /// Records a collision plane and the index of the colliding shape on a soft-body vertex
            /// iterator. The plane goes by reference with in, and the index is a signed int.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_SetCollision")]
            public static unsafe partial void CollideSoftBodyVertexIterator_SetCollision(global::Ellatix.JoltApi.CollideSoftBodyVertexIterator self, in global::Ellatix.JoltApi.Plane collisionPlane, int collidingShapeIndex);


            /// <summary>
            /// Collides shape1 against shape2, each with its own scale, center-of-mass transform
            /// and SubShapeIDCreator, and writes hits into a caller-owned buffer of capacity
            /// CollideShapeResult elements. Both transforms are passed with in, and shapeFilter
            /// comes last, after the buffer pair.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollisionDispatch_CollideShapeVsShape")]
            public static unsafe partial uint CollisionDispatch_CollideShapeVsShape(global::Ellatix.JoltApi.Shape shape1, global::Ellatix.JoltApi.Shape shape2, global::Ellatix.Numerics.float3 scale1, global::Ellatix.Numerics.float3 scale2, in global::Ellatix.Numerics.float4x4 centerOfMassTransform1, in global::Ellatix.Numerics.float4x4 centerOfMassTransform2, global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator1, global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator2, global::Ellatix.JoltApi.CollideShapeSettings collideShapeSettings, global::Ellatix.JoltApi.CollideShapeResult* buffer, uint capacity, global::Ellatix.JoltApi.ShapeFilter shapeFilter);


            /// <summary>
            /// Closest form of the shape-versus-shape dispatch. The parameters are identical up to
            /// the settings, and then one CollideShapeResult is written through out in place of the
            /// buffer and capacity.
            /// </summary>
            [global::System.Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "CollisionDispatch_CollideShapeVsShapeClosest")]
            public static unsafe partial uint CollisionDispatch_CollideShapeVsShapeClosest(global::Ellatix.JoltApi.Shape shape1, global::Ellatix.JoltApi.Shape shape2, global::Ellatix.Numerics.float3 scale1, global::Ellatix.Numerics.float3 scale2, in global::Ellatix.Numerics.float4x4 centerOfMassTransform1, in global::Ellatix.Numerics.float4x4 centerOfMassTransform2, global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator1, global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator2, global::Ellatix.JoltApi.CollideShapeSettings collideShapeSettings, out global::Ellatix.JoltApi.CollideShapeResult result, global::Ellatix.JoltApi.ShapeFilter shapeFilter);
        }
    }
}
