using System;
using Ellatix.JoltApi;
using Ellatix.Numerics;

namespace Spheres.Physics;

/// <summary>
/// A standing character moved by a Jolt <see cref="CharacterVirtual"/>. Each fixed step it
/// builds the velocity to hand Jolt from the desired horizontal movement, gravity, the ground
/// velocity, jumps, swimming and knockback, then runs Jolt's extended update.
/// </summary>
public sealed class CharacterCollider
{
    /// <summary>Capsule radius.</summary>
    public readonly float Radius;

    public readonly float Height;

    public readonly object Owner;

    internal CharacterVirtual cv;

    public uint BodyId => cv.GetInnerBodyID();

    public float3 Position { get => cv.GetPosition(); set => cv.SetPosition(value); }

    public float3 Center => Position + new float3(0, Height / 2, 0);

    public float3 Velocity => cv.GetLinearVelocity();

    /// <summary>
    /// How long <see cref="IsGrounded"/> stays true after the character left the floor.
    /// </summary>
    public const float GroundGrace = 0.1f;

    private float sinceGround = GroundGrace;

    /// <summary>Settings for Jolt's extended update: stick to the floor and walk up stairs.</summary>
    private static CharacterVirtual.ExtendedUpdateSettings updateSettings = new()
    {
        StickToFloorStepDown = new float3(0, -0.5f, 0),
        WalkStairsStepUp = new float3(0, 0.4f, 0),
        WalkStairsMinStepForward = 0.02f,
        WalkStairsStepForwardTest = 0.15f,
        WalkStairsCosAngleForwardContact = MathF.Cos(MathF.PI * (75f / 180f)),
        WalkStairsStepDownExtra = float3.Zero,
    };

    /// <summary>The desired horizontal motion for the next Step.</summary>
    public float3 MoveVelocity;

    /// <summary>
    /// A jump to apply on the next Step.
    /// </summary>
    float jumpSpeed = 0;

    /// <summary>Whether the next Step is an air-jump (explicit, ignores the ground grace).</summary>
    private bool airJump;

    /// <summary>
    /// Horizontal velocity a blast adds on top of movement and gravity; decays each Step.
    /// </summary>
    float3 knockback;

    /// <summary>Upward lift added by <see cref="Push"/>; consumed on the next <see cref="Step"/>.</summary>
    float pushUp;

    /// <summary>
    /// Decay rate for <see cref="knockback"/> while grounded.
    /// </summary>
    public const float KnockbackGroundDrag = 6f;

    public const float KnockbackAirDrag = 1.2f;

    /// <summary>How deep the character is submerged.</summary>
    public float Submersion;

    /// <summary>
    /// Upward acceleration per unit submersion, in multiples of gravity.
    /// </summary>
    public const float Buoyancy = 1.6f;

    /// <summary>
    /// Submersion above which the character swims.
    /// </summary>
    public const float FloatDepth = 0.55f;

    // Vertical drag in water, scaled by submersion.
    public const float WaterDrag = 3f;

    public bool IsSwimming => Submersion > FloatDepth;

    public bool IsGrounded => OnGroundNow || sinceGround < GroundGrace;

    private bool OnGroundNow => cv.GetGroundState() == CharacterBase.GroundState.OnGround;

    internal CharacterCollider(float radius, float height, object owner)
    {
        Radius = radius;
        Height = height;
        Owner = owner;
    }

    /// <summary>Jump on the next step, from the ground.</summary>
    public void Jump(float speed)
    {
        jumpSpeed = speed;
    }

    /// <summary>Air-jump on the next step: replaces your vertical velocity instead of adding the ground's.</summary>
    public void AirJump(float speed)
    {
        jumpSpeed = speed;
        airJump = true;
    }

    /// <summary>
    /// Add a blast's velocity, on top of movement/gravity. Horizontal goes into <i>knockback</i>;
    /// an upward part lifts via <i>pushUp</i>.
    /// </summary>
    public void Push(float3 velocity)
    {
        knockback += new float3(velocity.X, 0, velocity.Z);
        if (velocity.Y > 0)
            pushUp = MathF.Max(pushUp, velocity.Y);
    }

    /// <summary>Kick upward while swimming on the next step.</summary>
    public void SwimKick(float speed)
    {
        jumpSpeed = speed;
        airJump = true;
    }

    /// <summary>
    /// Builds the velocity for this step and runs Jolt's extended update.
    /// </summary>
    internal void Step(float dt, float3 gravity, PhysicsWorld world)
    {
        float3 currentVelocity = cv.GetLinearVelocity();
        float3 groundVelocity = cv.GetGroundVelocity();

        // A character standing on the floor but moving up faster than the ground by GroundGrace or
        // more counts as airborne, so a jump's first frames are not snapped back down; swimming
        // always overrides the floor.
        bool grounded = OnGroundNow && currentVelocity.Y - groundVelocity.Y < GroundGrace
                        && !IsSwimming;
        float3 velocity;
        // Any submersion while not grounded uses water physics, even below FloatDepth.
        if (Submersion > 0 && !grounded)
        {
            // Swimming: gravity plus buoyancy, with drag growing with submersion.
            velocity = new float3(MoveVelocity.X, currentVelocity.Y, MoveVelocity.Z) + gravity * dt;
            // Gravity Y is negative, so subtracting it lifts; at Submersion 1 the lift is 1.6
            // times gravity, a net upward 0.6 g.
            velocity.Y -= gravity.Y * Buoyancy * Submersion * dt;
            // Implicit drag: with Submersion 1 and dt 0.02 the vertical speed is divided by 1.06,
            // and it never flips sign however large dt is.
            velocity.Y *= 1 / (1 + WaterDrag * Submersion * dt);
            // A kick only raises vertical speed to jumpSpeed; it never slows an already faster
            // rise.
            if (airJump && jumpSpeed > 0)
                velocity.Y = MathF.Max(velocity.Y, jumpSpeed);
        }
        else if (grounded)
        {
            // Move with the ground (a moving platform's velocity, zero when none).
            velocity = new float3(MoveVelocity.X, 0, MoveVelocity.Z) + groundVelocity;
            if (jumpSpeed > 0)
                velocity.Y += jumpSpeed;
        }
        else
        {
            velocity = new float3(MoveVelocity.X, currentVelocity.Y, MoveVelocity.Z) + gravity * dt;
            // A plain Jump in the air still works within GroundGrace seconds of leaving the floor;
            // an air-jump works at any time.
            if (jumpSpeed > 0 && (airJump || sinceGround < GroundGrace))
            {
                // Air-jump *replaces* your vertical; a coyote ground-jump adds the platform's up.
                velocity.Y = jumpSpeed + MathF.Max(0, groundVelocity.Y);
            }
        }
        // Knockback on top, then decayed.
        velocity += knockback;
        // Exponential decay keeps the result independent of step size: on the ground, one second
        // leaves about e^-6 of the push.
        knockback *= MathF.Exp(-(grounded ? KnockbackGroundDrag : KnockbackAirDrag) * dt);
        // Once the speed is below 0.1, knockback snaps to zero so a tiny drift does not linger.
        if (knockback.LengthSquared() < 0.01f)
            knockback = float3.Zero;
        if (pushUp > 0)
        {
            // Lift only raises vertical speed; several pushes before one Step keep just the
            // strongest upward part.
            velocity.Y = MathF.Max(velocity.Y, pushUp);
            // Spending the grace window stops a coyote jump right after a lift or jump.
            sinceGround = GroundGrace;
            pushUp = 0;
        }
        if (jumpSpeed > 0)
        {
            sinceGround = GroundGrace;
        }

        // Jump requests last for a single Step, used or not.
        jumpSpeed = 0;
        airJump = false;
        cv.SetLinearVelocity(velocity);
        cv.ExtendedUpdate(dt, gravity, ref updateSettings,
            world.characterBroadPhaseFilter,
            world.characterLayerFilter,
            default(BodyFilter),
            default(ShapeFilter),
            world.tempAllocator);

        // The same rising test as before the update, so a launch does not reset sinceGround while
        // still touching the floor.
        bool groundedNow = OnGroundNow && cv.GetLinearVelocity().Y - cv.GetGroundVelocity().Y < GroundGrace;
        sinceGround = groundedNow ? 0 : sinceGround + dt;
    }

}
