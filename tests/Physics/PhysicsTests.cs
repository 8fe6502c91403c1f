using Ellatix.Numerics;
using Spheres.Physics;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The game's PhysicsWorld and CharacterCollider on the native "jolt" library (stubs/jolt).
/// </summary>
public sealed class PhysicsTests : IDisposable
{
    private readonly PhysicsWorld world = new() { name = "Physics" };

    public PhysicsTests() => world.Init();

    public void Dispose() => world.Dispose();

    private void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += PhysicsWorld.FixedStep) world.Step(PhysicsWorld.FixedStep);
    }

    private CharacterCollider CharacterOnFloor(float x)
    {
        world.AddStaticBox(new float3(0, -0.5f, 0), new float3(20, 0.5f, 20), floatQuat.Identity);
        var character = world.AddCharacter(new float3(x, 0.1f, 0), 0.3f, 1.8f, "player");
        Run(0.5f);
        Assert.True(character.IsGrounded);
        return character;
    }

    [Fact]
    public void DynamicBox_DroppedOnStaticBox_ComesToRestOnItsTop()
    {
        // Static slab with its top at y = 0.5; a 0.5 m box dropped from 3 m settles with its
        // centre a half-extent above that.
        world.AddStaticBox(float3.Zero, new float3(5, 0.5f, 5), floatQuat.Identity);
        uint box = world.AddDynamicBox(new float3(0.5f, 3, -0.5f), new float3(0.25f), floatQuat.Identity, 0.5f);

        Run(4);

        var (position, _) = world.GetBodyTransform(box);
        Assert.Equal(0.75f, position.Y, 0.03f);
        Assert.Equal(0.5f, position.X, 0.05f);
        Assert.True(world.GetBodyVelocity(box).LengthSquared() < 0.01f);
    }

    [Theory]
    [InlineData(0f)]
    [InlineData(2.5f)]
    [InlineData(-1f)]
    public void Raycast_Down_HitsTheBoxTopAtItsHeight(float centerY)
    {
        uint id = world.AddStaticBox(new float3(1, centerY, -1), new float3(2, 0.5f, 2), floatQuat.Identity, owner: "crate");

        Assert.True(world.Raycast(new float3(1.5f, 10, -1), new float3(1.5f, -10, -1), out var hit));
        Assert.Equal(centerY + 0.5f, hit.Point.Y, 0.01f);
        Assert.Equal(id, hit.BodyId);
        Assert.Equal("crate", hit.Owner);
        Assert.Equal(1f, hit.Normal.Y, 0.01f);
        // Ignoring the only body leaves nothing to hit, and a ray beside the box misses.
        Assert.False(world.Raycast(new float3(1.5f, 10, -1), new float3(1.5f, -10, -1), out _, id));
        Assert.False(world.Raycast(new float3(6, 10, -1), new float3(6, -10, -1), out _));
    }

    [Fact]
    public void Character_MovedIntoWall_StopsAtIt()
    {
        var character = CharacterOnFloor(0);
        // Wall face at x = 3.
        world.AddStaticBox(new float3(3.25f, 1, 0), new float3(0.25f, 1, 2), floatQuat.Identity);

        character.MoveVelocity = new float3(3, 0, 0);
        Run(3);

        // The capsule's side (radius 0.3) ends at the wall, within the character padding.
        Assert.InRange(character.Position.X, 3 - 0.3f - 0.05f, 3 - 0.3f + 0.001f);
        Assert.Equal(0f, character.Position.Y, 0.05f);
        Assert.True(character.IsGrounded);
    }

    [Fact]
    public void Character_WalksUpRamp()
    {
        var character = CharacterOnFloor(0);
        // A 20 degree ramp whose top surface starts at floor level at x = 2 and rises towards +x.
        float slope = 20 * MathF.PI / 180, halfLength = 4, halfThickness = 0.2f;
        var rotation = floatQuat.CreateFromAxisAngle(new float3(0, 0, 1), slope);
        float3 lowEdgeToCenter = float3.Transform(new float3(halfLength, -halfThickness, 0), rotation);
        world.AddStaticBox(new float3(2, 0, 0) + lowEdgeToCenter, new float3(halfLength, halfThickness, 2), rotation);

        character.MoveVelocity = new float3(2, 0, 0);
        Run(3);

        float x = character.Position.X;
        Assert.True(x > 4.5f, $"the character got stuck at x = {x}");
        // Feet follow the slope (plus a few centimetres of padding and capsule rounding).
        Assert.Equal((x - 2) * MathF.Tan(slope), character.Position.Y, 0.08f);
        Assert.True(character.IsGrounded);
    }
    [Fact]
    public void Character_SwimmingIntoWall_StillRises()
    {
        // A 5 m deep wall face at x = 12.5; under water the character is pushed into it and lifted.
        world.AddStaticBox(new float3(8.25f, -1.6f, 6), new float3(4.25f, 2.4f, 4), floatQuat.Identity);
        var character = world.AddCharacter(new float3(13.4f, -1.8f, 6.25f), 0.35f, 1.8f, "player");
        character.Submersion = 1;
        character.MoveVelocity = new float3(-3.6f, 0, 0);
        Run(1);

        Assert.InRange(character.Position.X, 12.5f + 0.35f, 12.5f + 0.35f + 0.05f);
        Assert.True(character.Position.Y > -1.2f, $"still at y {character.Position.Y}");
    }
}
