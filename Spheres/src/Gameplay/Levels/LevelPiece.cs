using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// A box of a level that can be damaged, broken or moved: a breakable piece, a <see cref="LevelFloat"/>
/// or a <see cref="LevelProp"/>. Its geometry sits in level space like every other box.
/// </summary>
public sealed class LevelPiece
{
    /// <summary>This piece's place among the level's.</summary>
    public readonly int Index;

    /// <summary>
    /// Holds the placement the piece was loaded with; the live position lives in the state, and the
    /// tether pulls back towards this.
    /// </summary>
    public readonly LevelBox Box;

    /// <summary>Damage it takes before breaking. 0 is indestructible.</summary>
    public readonly float Health;

    /// <summary>What it is made of.</summary>
    public readonly PieceMaterial Material;

    /// <summary>Whether it floats on water.</summary>
    public readonly bool Floats;

    /// <summary>Average density relative to water.</summary>
    public readonly float Density;

    /// <summary>
    /// How far it may drift, in metres, from where it was placed before it is pulled back, in the horizontal
    /// only. 0 – the default – leaves it to drift freely.
    /// </summary>
    public readonly float Tether;

    /// <summary>Whether it is a movable prop that can strike characters.</summary>
    public readonly bool Prop;

    /// <summary>The radius of the explosion it sets off when it breaks; 0 is none.</summary>
    public readonly float Blast;

    /// <summary>
    /// Used only when Blast is above 0.
    /// </summary>
    public readonly float BlastDamage;

    public readonly float BlastKnockback;

    /// <param name="prop">Whether it is a movable prop that can strike characters.</param>
    public LevelPiece( int index, LevelBox box, float health, PieceMaterial material, bool floats,
        float density = 1f, float tether = 0f, bool prop = false,
        float blast = 0f, float blastDamage = 0f, float blastKnockback = 0f )
    {
        Index = index;
        Box = box;
        Health = health;
        Material = material;
        Floats = floats;
        Density = density;
        Tether = tether;
        Prop = prop;
        Blast = blast;
        BlastDamage = blastDamage;
        BlastKnockback = blastKnockback;
    }

    /// <summary>
    /// A piece with Health 0 or below is never damaged, so it can never break or set off its blast.
    /// </summary>
    public bool Breakable => Health > 0f;

    /// <summary>Whether it is physical at all – a floater, or a prop to be moved. Everything else is static.</summary>
    public bool Dynamic => Floats || Prop;
}
