/*
 * Wraps a Jolt physics system for one scene: it registers static, hull, mesh and dynamic box
 * bodies, plus capsule characters, and offers sphere, ray and ballistic arc casts against them.
 * Body ids map to an optional owner object and to a recorded box pose used to draw colliders and
 * to enable, disable or remove bodies. Init must run before any other call, because it builds the
 * layer tables, the physics system and the body interface that every other method uses. The
 * simulation advances only when Step is called; Update just draws colliders. Dispose tears
 * everything down in reverse order.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.UI;
using Ellatix.JoltApi;

namespace Spheres.Physics;

/// <summary>
/// Jolt-backed physics world: static colliders, dynamic boxes, capsule characters and shape casts.
/// </summary>
public class PhysicsWorld : SubNode<ValdetorEnv.ScnEnv>
{
    /// <summary>
    /// Set by Init and cleared by Dispose only while it still points at this world, so disposing an
    /// older world does not clear a newer one.
    /// </summary>
    public static PhysicsWorld? Instance { get; private set; }

    /// <summary>One 60 Hz frame; the default segment length of <see cref="ArcCast"/>.</summary>
    public const float FixedStep = 1.0f / 60f;

    /// <summary>Smallest sphere radius used for casts; <see cref="Raycast"/> sweeps a sphere of this size.</summary>
    public const float MinCastRadius = 0.005f;

    /// <summary>Density of water, which <see cref="AddDynamicBox"/> densities are relative to.</summary>
    public const float WaterDensity = 1000f;

    /// <summary>
    /// Toggled by the debug panel checkbox; Update reads it each frame.
    /// </summary>
    public bool drawColliders;

    /// <summary>
    /// Kept outside the system so it can be set before Init; Init then pushes it into the system.
    /// ArcCast and ApplyBuoyancy also read it directly.
    /// </summary>
    private float3 gravity = new(0, -9.81f, 0);

    /// <summary>
    /// Static, so the process-wide allocator, factory and type registration run once, even if
    /// several worlds are created.
    /// </summary>
    private static bool joltInitialised;
    private BroadPhaseLayerInterfaceTable broadPhaseLayers;
    private ObjectLayerPairFilterTable layerPairs;
    private ObjectVsBroadPhaseLayerFilterTable layerVsBroadPhase;
    private PhysicsSystem system;
    private BodyInterface bodies;
    private JobSystemThreadPool jobs;
    private CharacterVsCharacterCollisionSimple characterVsCharacter;
    private ShapeCastSettings castSettings;
    internal TempAllocatorImpl tempAllocator;
    internal DefaultBroadPhaseLayerFilter characterBroadPhaseFilter;
    internal DefaultObjectLayerFilter characterLayerFilter;

    public float3 Gravity
    {
        get => gravity;
        set
        {
            gravity = value;
            // Before Init the system is not created yet, so only the field changes.
            if (!system.IsNull()) system.SetGravity(value);
        }
    }

    /// <summary>
    /// Keys are body ids from both body kinds and character BodyIds; GetOwner returns null for ids
    /// with no owner.
    /// </summary>
    private readonly Dictionary<uint, object> owners = [];
    /// <summary>
    /// Despite the name, this also holds dynamic boxes. It records every body this world created,
    /// with its creation pose, and gates the enable, disable and remove calls.
    /// </summary>
    private readonly Dictionary<uint, StaticBody> staticBodies = [];
    private readonly List<CharacterCollider> characters = [];
    /// <summary>
    /// Cache keyed by the exact float radius. Entries live until Dispose.
    /// </summary>
    private readonly Dictionary<float, SphereShape> castSpheres = [];
    /// <summary>
    /// Subset of staticBodies ids that are dynamic: these get activated when re-enabled and are
    /// drawn at their live transform.
    /// </summary>
    private readonly HashSet<uint> dynamicBodies = [];

    public IReadOnlyList<CharacterCollider> Characters => characters;

    /// <summary>
    /// Box pose used only for drawing; for hulls and meshes it is a bounds box.
    /// </summary>
    private record struct StaticBody(float3 Center, float3 HalfExtents, floatQuat Rotation);

    public override void Init()
    {
        base.Init();
        Instance = this;
        if (!joltInitialised)
        {
            Jolt.RegisterDefaultAllocator();
            Factory.Instance = Factory.Create();
            Jolt.RegisterTypes();
            joltInitialised = true;
        }
        tempAllocator = TempAllocatorImpl.Create(16 * 1024 * 1024);
        jobs = JobSystemThreadPool.Create(2048, 8, Math.Max(1, Environment.ProcessorCount - 1));

        // Layer 0 = static geometry, 1 = character queries, 2 = dynamic boxes, 3 = character inner bodies.
        broadPhaseLayers = BroadPhaseLayerInterfaceTable.Create(4, 2);
        // Layer 0 gets its own broad-phase layer; layers 1 to 3 share broad-phase layer 1.
        broadPhaseLayers.MapObjectToBroadPhaseLayer(0, 0);
        broadPhaseLayers.MapObjectToBroadPhaseLayer(1, 1);
        broadPhaseLayers.MapObjectToBroadPhaseLayer(2, 1);
        broadPhaseLayers.MapObjectToBroadPhaseLayer(3, 1);
        layerPairs = ObjectLayerPairFilterTable.Create(4);
        // With these pairs, static geometry never tests against itself, and character inner bodies
        // (layer 3) pair only with character queries (layer 1).
        layerPairs.EnableCollision(1, 0);
        layerPairs.EnableCollision(1, 3);
        layerPairs.EnableCollision(1, 2);
        layerPairs.EnableCollision(2, 0);
        layerPairs.EnableCollision(2, 2);
        layerVsBroadPhase = ObjectVsBroadPhaseLayerFilterTable.Create(broadPhaseLayers, 2, layerPairs, 4);

        system = PhysicsSystem.Create();
        // Capacity of 4096 bodies, body pairs and contact constraints; the 0 is the body-mutex
        // count.
        system.Init(4096, 0, 4096, 4096, broadPhaseLayers, layerVsBroadPhase, layerPairs);
        system.SetGravity(gravity);
        bodies = system.GetBodyInterface();
        // Filters for object layer 1. They are kept on the world for character code and disposed
        // in Dispose.
        characterBroadPhaseFilter = system.GetDefaultBroadPhaseLayerFilter(1);
        characterLayerFilter = system.GetDefaultLayerFilter(1);
        characterVsCharacter = CharacterVsCharacterCollisionSimple.Create();
        castSettings = ShapeCastSettings.Create();

        // Skipped when there is no app instance; Dispose unregisters the same key.
        Valdetor.App.Instance?.gameUI.RegisterPanel(UILogic.DebugPanel + nameof(Physics), DrawImGui);
    }

    /// <summary>A box collider. <paramref name="halfExtents"/> must be positive on every axis.</summary>
    public uint AddStaticBox(float3 center, float3 halfExtents, floatQuat rotation, object? owner = null, bool enabled = true)
    {
        // Bevel radius capped at 5cm: Jolt requires convexRadius < half-extent on every axis,
        // which thin slats (e.g. a 0.01m fence board) would otherwise violate even as boxes.
        float bevel = MathF.Min(0.05f, MathF.Min(halfExtents.X, MathF.Min(halfExtents.Y, halfExtents.Z)) * 0.5f);
        // The bevel takes half the smallest half-extent, capped at 0.05. For half-extents (1,
        // 0.01, 1) that gives 0.005; for (2, 2, 2) it gives 0.05.
        var shape = BoxShape.Create(halfExtents, bevel);
        return AddStaticBody(shape, center, rotation, owner, enabled, new StaticBody(center, halfExtents, rotation));
    }

    /// <summary>A convex hull collider from points.</summary>
    public uint AddStaticHull(ReadOnlySpan<float3> points, float3 position, floatQuat rotation, object? owner = null, bool enabled = true)
    {
        // Fixed convex radius of 0.05. The settings object is only needed to build the shape, so
        // it is disposed right after.
        var settings = ConvexHullShapeSettings.Create(points, 0.05f);
        var shape = settings.CreateShape();
        settings.Dispose();
        return AddStaticBody(shape, position, rotation, owner, enabled, BoundsBody(shape, position, rotation));
    }

    /// <summary>An arbitrary triangle mesh collider, for geometry that no primitive approximates. Expensive to build.</summary>
    public uint AddStaticMesh(ReadOnlySpan<float3> vertices, ReadOnlySpan<uint> indices, float3 position, floatQuat rotation, object? owner = null, bool enabled = true)
    {
        // Integer division drops any trailing partial triangle; for example, 7 indices yield 2
        // triangles.
        var triangles = new IndexedTriangle[indices.Length / 3];
        for (int t = 0; t < triangles.Length; t++)
            triangles[t] = IndexedTriangle.Create(indices[t * 3], indices[t * 3 + 1], indices[t * 3 + 2]);
        var settings = MeshShapeSettings.Create(vertices, triangles);
        var shape = settings.CreateShape();
        settings.Dispose();
        return AddStaticBody(shape, position, rotation, owner, enabled, BoundsBody(shape, position, rotation));
    }

    /// <summary>World-space box approximation of <paramref name="shape"/>'s bounds at the pose, for drawing colliders that have no oriented form.</summary>
    private static StaticBody BoundsBody(Shape shape, float3 position, floatQuat rotation)
    {
        // Local bounds may be off-center, so the center is rotated before offsetting. A hull
        // spanning x from 0 to 2 at the identity pose gives center position+(1,0,0) and
        // half-extent 1 on x.
        var bounds = shape.GetLocalBounds();
        float3 localCenter = (bounds.Min + bounds.Max) * 0.5f;
        return new StaticBody(position + float3.Transform(localCenter, rotation), (bounds.Max - bounds.Min) * 0.5f, rotation);
    }

    /// <summary>
    /// Every body created here uses object layer 0 and a static motion type. A disabled body is
    /// still created and tracked, so SetStaticBodyEnabled can add it later.
    /// </summary>
    private uint AddStaticBody(Shape shape, float3 position, floatQuat rotation, object? owner, bool enabled, StaticBody debug)
    {
        var settings = BodyCreationSettings.Create(shape, position, rotation, MotionType.Static, 0);
        uint id = bodies.CreateBody(settings).GetID();
        settings.Dispose();
        if (enabled) bodies.AddBody(id, Activation.DontActivate);
        staticBodies[id] = debug;
        if (owner != null) owners[id] = owner;
        return id;
    }

    /// <summary>A dynamic box whose mass is <paramref name="density"/> (relative to water) times its volume.</summary>
    /// <param name="prop">A movable prop that can strike characters; the strikes are checked by the game
    /// (LevelPieces), so its body is built like any other dynamic box.</param>
    public uint AddDynamicBox(float3 center, float3 halfExtents, floatQuat rotation, float density,
        object? owner = null, bool enabled = true, bool canSleep = false, bool prop = false)
    {
        // Same bevel rule as AddStaticBox.
        float bevel = MathF.Min(0.05f, MathF.Min(halfExtents.X, MathF.Min(halfExtents.Y, halfExtents.Z)) * 0.5f);
        // Object layer 2 collides with static geometry, other dynamic boxes and character queries.
        var settings = BodyCreationSettings.Create(BoxShape.Create(halfExtents, bevel),
            center, rotation, MotionType.Dynamic, 2);
        var mass = MassProperties.Create();
        // Mass is density × 1000 × volume. Half-extents (0.5, 0.5, 0.5) with density 0.5 give 1 m³
        // and 500 kg. Density is floored at 0.01, which is 10 kg/m³.
        mass.SetMassAndInertiaOfSolidBox(halfExtents * 2, MathF.Max(0.01f, density) * WaterDensity);
        settings.SetOverrideMassProperties(OverrideMassProperties.MassAndInertiaProvided);
        settings.SetMassPropertiesOverride(mass);
        settings.SetAllowSleeping(canSleep);
        settings.SetLinearDamping(0.1f);
        settings.SetAngularDamping(0.3f);
        settings.SetFriction(0.8f);

        uint id = bodies.CreateBody(settings).GetID();
        settings.Dispose();
        mass.Dispose();
        // Activated on add so it starts simulating at once.
        if (enabled) bodies.AddBody(id, Activation.Activate);
        // The creation pose is kept only as a fallback; drawing reads the live transform for
        // dynamic ids.
        staticBodies[id] = new StaticBody(center, halfExtents, rotation);
        dynamicBodies.Add(id);
        if (owner != null) owners[id] = owner;
        return id;
    }

    public void SetStaticBodyEnabled(uint id, bool enabled)
    {
        // Returns early for ids this world does not track, or when the body is already in the
        // requested state.
        if (!staticBodies.ContainsKey(id) || bodies.IsAdded(id) == enabled) return;
        if (enabled)
            bodies.AddBody(id, dynamicBodies.Contains(id) ? Activation.Activate : Activation.DontActivate);
        else
            bodies.RemoveBody(id);
    }

    /// <summary>
    /// Also zeroes linear and angular velocity, so the body restarts at rest.
    /// </summary>
    public void ResetBody(uint id, float3 position, floatQuat rotation)
        => bodies.SetPositionRotationAndVelocity(id, position, rotation, float3.Zero, float3.Zero);

    public (float3 Position, floatQuat Rotation) GetBodyTransform(uint id)
    {
        float3 pos = default;
        floatQuat rot = default;
        bodies.GetPositionAndRotation(id, out pos, out rot);
        return (pos, rot);
    }

    public float3 GetBodyVelocity(uint id) => bodies.GetLinearVelocity(id);

    public float3 GetBodyAngularVelocity(uint id) => bodies.GetAngularVelocity(id);

    public void AddBodyVelocity(uint id, float3 linear, float3 angular)
    {
        bodies.AddLinearVelocity(id, linear);
        // Angular velocity is changed by read, add and set, and this is skipped for a zero change.
        if (angular != float3.Zero) bodies.SetAngularVelocity(id, bodies.GetAngularVelocity(id) + angular);
    }

    /// <summary>
    /// Uses world gravity without any scale; the result comes straight from the body interface.
    /// </summary>
    public bool ApplyBuoyancy(uint id, float3 surfacePoint, float3 surfaceNormal, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float dt)
        => bodies.ApplyBuoyancyImpulse(id, surfacePoint, surfaceNormal, buoyancy, linearDrag,
            angularDrag, fluidVelocity, gravity, dt);

    public bool IsStaticBodyEnabled(uint id) => staticBodies.ContainsKey(id) && bodies.IsAdded(id);

    /// <summary>
    /// The body must leave the world before it is destroyed; the owner and dynamic entries are
    /// dropped too.
    /// </summary>
    public void RemoveStaticBody(uint id)
    {
        if (!staticBodies.Remove(id)) return;
        if (bodies.IsAdded(id)) bodies.RemoveBody(id);
        bodies.DestroyBody(id);
        owners.Remove(id);
        dynamicBodies.Remove(id);
    }

    /// <summary>Feet-anchored capsule character controller.</summary>
    public CharacterCollider AddCharacter(float3 feetPosition, float radius, float height, object? owner = null)
    {
        // Height is forced above the diameter. Radius 0.3 with height 0.5 becomes 0.61, which
        // leaves a capsule half-height of 0.005.
        height = MathF.Max(height, radius * 2 + 0.01f);
        var character = new CharacterCollider(radius, height, owner);

        float capsuleHalfHeight = height / 2 - radius;
        // The capsule is raised by half the height, so the character position sits at the feet.
        var localShape = RotatedTranslatedShape.Create(new float3(0, height / 2, 0), floatQuat.Identity,
            CapsuleShape.Create(capsuleHalfHeight, radius));
        var settings = CharacterVirtualSettings.Create();
        settings.SetShape(localShape);
        settings.SetInnerBodyShape(localShape);
        settings.SetInnerBodyLayer(3);
        // 45 degrees in radians.
        settings.SetMaxSlopeAngle(0.7853982f); // 45 degrees
        character.cv = CharacterVirtual.Create(settings, feetPosition, floatQuat.Identity, 0, system);
        character.cv.SetCharacterVsCharacterCollision(characterVsCharacter);
        // Registered with the shared character-vs-character collection so characters collide with
        // each other.
        characterVsCharacter.Add(character.cv);
        settings.Dispose();

        characters.Add(character);
        if (owner != null) owners[character.BodyId] = owner;
        return character;
    }

    public void RemoveCharacter(CharacterCollider c)
    {
        // Characters not in this world are ignored. The character is unregistered from the shared
        // collection before its virtual character is disposed.
        if (!characters.Remove(c)) return;
        owners.Remove(c.BodyId);
        characterVsCharacter.Remove(c.cv);
        c.cv.Dispose();
    }

    public object? GetOwner(uint bodyId) => owners.GetValueOrDefault(bodyId);

    /// <summary>Sphere swept from <paramref name="from"/> to <paramref name="to"/>.</summary>
    public bool SphereCast(float3 from, float3 to, float radius, out PhysicsHit hit, uint? ignoreBody = default)
        => SphereCast(from, to, radius, ignoreBody, out hit, out _);

    /// <summary>Thin sphere cast of radius <see cref="MinCastRadius"/> along the segment.</summary>
    public bool Raycast(float3 from, float3 to, out PhysicsHit hit, uint? ignoreBody = default)
        => SphereCast(from, to, MinCastRadius, ignoreBody, out hit, out _);

    /// <summary>Ballistic sphere cast: <paramref name="maxTime"/> seconds of flight split into segments of <paramref name="segmentTime"/>, each cast as a straight chord. <paramref name="path"/> receives the chord end points.</summary>
    public bool ArcCast(float3 from, float3 velocity, float gravityScale, float maxTime, float radius,
        out PhysicsHit hit, out float time, uint? ignoreBody = default, List<float3>? path = null,
        float segmentTime = FixedStep)
    {
        // Starts at from with the given velocity and casts one chord per segment. With maxTime
        // 0.05 and segmentTime 1/60, there are about three chords, and the last dt is clamped to
        // the time left. A hit halfway along a chord adds half that chord's dt to time. With
        // maxTime ≤ 0 nothing is cast, and path holds only the start point.
        float3 g = gravity * gravityScale;
        float3 p = from, v = velocity;
        time = 0;
        path?.Add(p);
        while (time < maxTime)
        {
            float dt = MathF.Min(segmentTime, maxTime - time);
            var (next, nextV) = Ballistic(p, v, g, dt);
            if (SphereCast(p, next, radius, ignoreBody, out hit, out float frac))
            {
                time += dt * frac;
                path?.Add(hit.Position);
                return true;
            }
            p = next;
            v = nextV;
            time += dt;
            path?.Add(p);
        }
        hit = default;
        return false;
    }

    /// <summary>Constant-gravity point mass after <paramref name="dt"/> seconds.</summary>
    public static (float3 Position, float3 Velocity) Ballistic(float3 p, float3 v, float3 g, float dt)
        => (p + v * dt + g * (0.5f * dt * dt), v + g * dt);

    /// <summary>
    /// A near-zero segment returns false with fraction 1. The radius is floored at MinCastRadius.
    /// </summary>
    private bool SphereCast(float3 from, float3 to, float radius, uint? ignoreBody, out PhysicsHit hit, out float fraction)
    {
        hit = default;
        fraction = 1;
        float3 dir = to - from;
        if (dir.LengthSquared() < 1e-12f) return false;

        var sphere = GetCastSphere(MathF.Max(radius, MinCastRadius));
        float4x4 com = float4x4.CreateTranslation(from);
        var settings = new RShapeCast
        {
            Shape = sphere, Scale = new float3(1), CenterOfMassStart = com, Direction = dir,
            ShapeWorldBounds = sphere.GetWorldSpaceBounds(ref com, new float3(1)),
        };
        // The filter exists only in this branch, and the using declaration disposes it when the
        // branch ends.
        if (ignoreBody is uint ignore)
        {
            using var filter = IgnoreSingleBodyFilter.Create(ignore);
            ShapeCastResult res = default;
            if (!system.GetNarrowPhaseQuery().CastShapeClosest(ref settings, castSettings,
                    float3.Zero, out res,
                    bodyFilter: filter))
                return false;
            hit = ToHit(res, from, dir, out fraction);
        }
        else
        {
            ShapeCastResult res = default;
            if (!system.GetNarrowPhaseQuery().CastShapeClosest(ref settings, castSettings,
                    float3.Zero, out res))
                return false;
            hit = ToHit(res, from, dir, out fraction);
        }
        return true;
    }

    /// <summary>The surface normal is the negated penetration axis, or the reversed cast direction when that axis is degenerate.</summary>
    private PhysicsHit ToHit(in ShapeCastResult r, float3 from, float3 dir, out float fraction)
    {
        fraction = r.Fraction;
        float3 axis = r.PenetrationAxis;
        // A cast moving along +x with a degenerate axis yields the normal (-1,0,0).
        float3 normal = axis.LengthSquared() > 1e-12f ? -axis.Normalized() : -dir.Normalized();
        // The last argument is the sphere center at the hit fraction along the segment.
        return new PhysicsHit(r.BodyID2, GetOwner(r.BodyID2), r.ContactPointOn2, normal, from + dir * r.Fraction);
    }

    private SphereShape GetCastSphere(float radius)
    {
        // A radius of 0.25 and one of 0.2500001 produce separate cached spheres.
        if (!castSpheres.TryGetValue(radius, out var shape)) castSpheres[radius] = shape = SphereShape.Create(radius);
        return shape;
    }

    /// <summary>
    /// Draws only; the simulation advances only through Step.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        if (drawColliders) DrawColliders();
    }

    /// <summary>Steps every character, then the world.</summary>
    public void Step(float dt)
    {
        // Characters move first, using the current gravity, then the world advances with one
        // collision step.
        foreach (var character in characters) character.Step(dt, gravity, this);
        system.Update(dt, 1, tempAllocator, jobs);
    }

    private static readonly byte4 StaticColor = byte4.HexColor(0x66CCFFFF), DynamicColor = byte4.HexColor(0xFFCC66FF),
        CharacterColor = byte4.HexColor(0x66FF66FF);

    private void DrawColliders()
    {
        foreach (var (id, box) in staticBodies)
        {
            // Disabled bodies are skipped.
            if (!bodies.IsAdded(id)) continue;
            // Static ids use their recorded pose, and dynamic ids their live transform.
            var (position, rotation) = dynamicBodies.Contains(id) ? GetBodyTransform(id) : (box.Center, box.Rotation);
            Draw3D.WireCube(new double3(position.X, position.Y, position.Z),
                double4x4.CreateFromQuaternion(new doubleQuat(rotation.X, rotation.Y, rotation.Z, rotation.W)), box.HalfExtents * 2,
                dynamicBodies.Contains(id) ? DynamicColor : StaticColor);
        }
        foreach (var c in characters) DrawCapsule(c.Position, c.Radius, c.Height, CharacterColor);
    }

    /// <summary>
    /// Draws rings at both cap centers, four vertical lines (at i = 0, 4, 8, 12) and short axis
    /// lines from the feet and to the head, instead of true hemispheres.
    /// </summary>
    public static void DrawCapsule(float3 feet, float radius, float height, byte4 color)
    {
        float3 bottomCap = feet + new float3(0, radius, 0), topCap = feet + new float3(0, height - radius, 0);
        const int n = 16;
        for (int i = 0; i < n; i++)
        {
            float a = i * MathF.Tau / n, b = (i + 1) * MathF.Tau / n;
            float3 d0 = new float3(MathF.Cos(a), 0, MathF.Sin(a)) * radius,
                 d1 = new float3(MathF.Cos(b), 0, MathF.Sin(b)) * radius;
            Line(bottomCap + d0, bottomCap + d1, color);
            Line(topCap + d0, topCap + d1, color);
            if (i % 4 == 0) Line(bottomCap + d0, topCap + d0, color);
        }
        Line(feet, bottomCap, color);
        Line(topCap, feet + new float3(0, height, 0), color);
    }

    public static void Line(float3 a, float3 b, byte4 color)
        => Draw3D.Line(new double3(a.X, a.Y, a.Z), new double3(b.X, b.Y, b.Z), color);

    private void DrawImGui()
    {
        Ellatix.ImGuiApi.ImGui.Checkbox("Draw colliders"u8, ref drawColliders);
        // Shows how many tracked bodies, dynamic ones included, are in the world out of the total.
        Ellatix.ImGuiApi.ImGui.Text($"Static bodies: {staticBodies.Keys.Count(bodies.IsAdded)} on of {staticBodies.Count}  Characters: {characters.Count}");
        float g = gravity.Y;
        // The slider edits only Y, so dragging it also resets X and Z gravity to zero.
        if (Ellatix.ImGuiApi.ImGui.DragFloat("Gravity"u8, ref g, 0.1f, -40, 0)) Gravity = new float3(0, g, 0);
    }

    /// <summary>
    /// Characters and bodies are removed before the system is disposed. The system goes before the
    /// layer tables it was built from, and the job system and allocator go last.
    /// </summary>
    public override void Dispose()
    {
        Valdetor.App.Instance?.gameUI.UnregisterPanel(UILogic.DebugPanel + nameof(Physics));
        foreach (var c in characters.ToArray()) RemoveCharacter(c);
        foreach (var id in staticBodies.Keys.ToArray()) RemoveStaticBody(id);
        foreach (var shape in castSpheres.Values) shape.Dispose();
        castSpheres.Clear();
        castSettings.Dispose();
        characterVsCharacter.Dispose();
        characterLayerFilter.Dispose();
        characterBroadPhaseFilter.Dispose();
        system.Dispose();
        layerVsBroadPhase.Dispose();
        layerPairs.Dispose();
        broadPhaseLayers.Dispose();
        jobs.Dispose();
        tempAllocator.Dispose();
        if (Instance == this) Instance = null;
        base.Dispose();
    }
}
