using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Ellatix.Numerics;
using Valdetor.Rendering.VFX;

namespace ModLibrary.Valdetor;

public class ParticleEmitterDef
{
    [XmlAttribute]
    public string Shape = "Glow";

    // How many a burst puts out: once, when the effect goes off.
    [XmlAttribute]
    public string Count = "";

    // How many a second the effect keeps making while it runs.
    [XmlAttribute]
    public string Rate = "";

    // How many per metre it moves while it runs — how thick a trail is, wherever it's moving fast.
    [XmlAttribute]
    public string PerMeter = "";

    [XmlAttribute]
    public string Life = "1";

    [XmlAttribute]
    public string Size = "0.2";

    // What the particle becomes by the end of its life: 1 holds the size, bigger blooms, smaller dies down.
    [XmlAttribute]
    public string Grow = "1";

    [XmlAttribute]
    public string Color = "#ffffff";

    [XmlAttribute]
    public string ColorEnd = "";

    [XmlAttribute]
    public string Alpha = "1";

    [XmlAttribute]
    public string AlphaEnd = "0";

    // Scales the light it gives off; greater than 1 is fine.
    [XmlAttribute]
    public string Brightness = "1";

    // How much of its life it spends brightening.
    [XmlAttribute]
    public string FadeIn = "0";

    // Along the direction it was spawned.
    [XmlAttribute]
    public string Speed = "0";

    // Sphere fires them every way; Cone stays inside Spread of the effect's direction; Disc goes out across it.
    [XmlAttribute]
    public string Direction = "Sphere";

    [XmlAttribute]
    public string Spread = "30";

    // Puts the particles in a volume rather than out of a point.
    [XmlAttribute]
    public string Radius = "0";

    [XmlAttribute]
    public string Inherit = "0";

    [XmlAttribute]
    public string Gravity = "0";

    [XmlAttribute]
    public string Drag = "0";

    // Degrees per second, either way round.
    [XmlAttribute]
    public string Spin = "0";

    // Stretches the sprite along its velocity.
    [XmlAttribute]
    public string Stretch = "0";

    [XmlAttribute]
    public string Additive = "0";

    // The share of its speed a particle keeps each time it bounces. Empty, the default, means none.
    [XmlAttribute]
    public string Bounce = "";

    // Multiplies this emitter's particles by the play's tint.
    [XmlAttribute]
    public bool Tinted;

    // The shape the emitter stamps each particle into, parsed off Shape once it's read.
    [XmlIgnore]
    public ParticleShape ShapeValue;

    // Where each particle is sent, parsed off Direction.
    [XmlIgnore]
    public Emission DirectionValue;

    // The colours a particle might be born as, one picked at random each time.
    [XmlIgnore]
    public float3[] Colors = Array.Empty<float3>();

    // What it fades to by the end of its life; null means the same colour it was born as.
    [XmlIgnore]
    public float3? EndColor;

    [XmlIgnore]
    public Range CountRange;

    [XmlIgnore]
    public Range RateRange;

    [XmlIgnore]
    public Range PerMeterRange;

    [XmlIgnore]
    public Range LifeRange;

    [XmlIgnore]
    public Range SizeRange;

    [XmlIgnore]
    public Range GrowRange;

    [XmlIgnore]
    public Range AlphaRange;

    [XmlIgnore]
    public Range AlphaEndRange;

    [XmlIgnore]
    public Range BrightnessRange;

    [XmlIgnore]
    public Range FadeInRange;

    [XmlIgnore]
    public Range SpeedRange;

    [XmlIgnore]
    public Range SpreadRange;

    [XmlIgnore]
    public Range RadiusRange;

    [XmlIgnore]
    public Range InheritRange;

    [XmlIgnore]
    public Range GravityRange;

    [XmlIgnore]
    public Range DragRange;

    [XmlIgnore]
    public Range SpinRange;

    [XmlIgnore]
    public Range StretchRange;
    [XmlIgnore]
    public Range AdditiveRange;

    [XmlIgnore]
    public Range BounceRange;

    /// <summary>
    /// Whether it feeds particles while it runs rather than putting them all out at once.
    /// </summary>
    public bool IsStream => RateRange.Max > 0f || PerMeterRange.Max > 0f;

    /// <summary>
    /// Turns the strings into what we use.
    /// </summary>
    /// <exception cref="FormatException"></exception>
    public void Parse(string effectId)
    {
        var at = $"ParticleEffect '{effectId}'";

        // Case-insensitive, so "glow" and "Glow" both match.
        if (!Enum.TryParse(Shape, true, out ShapeValue))
        {
            throw new FormatException(
                $"{at}: Shape '{Shape}' isn't one of {string.Join(", ", Enum.GetNames<ParticleShape>())}");
        }

        if (!Enum.TryParse(Direction, true, out DirectionValue))
        {
            throw new FormatException($"{at}: Direction '{Direction}' isn't Sphere, Cone or Disc");
        }

        CountRange = Range.Parse(Count, 0f, $"{at} Count");
        RateRange = Range.Parse(Rate, 0f, $"{at} Rate");
        PerMeterRange = Range.Parse(PerMeter, 0f, $"{at} PerMeter");
        LifeRange = Range.Parse(Life, 1f, $"{at} Life");
        SizeRange = Range.Parse(Size, 0.2f, $"{at} Size");
        GrowRange = Range.Parse(Grow, 1f, $"{at} Grow");
        AlphaRange = Range.Parse(Alpha, 1f, $"{at} Alpha");
        AlphaEndRange = Range.Parse(AlphaEnd, 0f, $"{at} AlphaEnd");
        BrightnessRange = Range.Parse(Brightness, 1f, $"{at} Brightness");
        FadeInRange = Range.Parse(FadeIn, 0f, $"{at} FadeIn");
        SpeedRange = Range.Parse(Speed, 0f, $"{at} Speed");
        SpreadRange = Range.Parse(Spread, 30f, $"{at} Spread");
        RadiusRange = Range.Parse(Radius, 0f, $"{at} Radius");
        InheritRange = Range.Parse(Inherit, 0f, $"{at} Inherit");
        GravityRange = Range.Parse(Gravity, 0f, $"{at} Gravity");
        DragRange = Range.Parse(Drag, 0f, $"{at} Drag");
        SpinRange = Range.Parse(Spin, 0f, $"{at} Spin");
        StretchRange = Range.Parse(Stretch, 0f, $"{at} Stretch");
        AdditiveRange = Range.Parse(Additive, 0f, $"{at} Additive");
        // The -1 fallback is what an empty Bounce reads as, standing for no bounce.
        BounceRange = Range.Parse(Bounce, -1f, $"{at} Bounce");

        // Several colours may be comma-separated; empty entries are dropped, and all of them empty
        // is an error below.
        Colors = Color.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(c => ParseColor(c, $"{at} Color")).ToArray();
        if (Colors.Length == 0)
        {
            throw new FormatException($"{at}: no Color");
        }

        // Blank or whitespace ColorEnd leaves EndColor null, so the particle keeps its birth
        // colour.
        EndColor = string.IsNullOrWhiteSpace(ColorEnd) ? null : ParseColor(ColorEnd.Trim(), $"{at} ColorEnd");

        // This runs after the ranges are parsed because IsStream reads RateRange and
        // PerMeterRange.
        if (CountRange.Max <= 0f && !IsStream)
        {
            throw new FormatException($"{at}: an emitter needs a Count (a burst), or a Rate or PerMeter (a stream)");
        }
    }

    /// <summary>
    /// Parses <c>#rrggbb</c> or <c>#rrggbbaa</c> (or without the <c>#</c>) as <b>sRGB</b>, which is what a colour picker would
    /// give you, and hands back what lighting multiplies by, linear; the alpha is ignored.
    /// </summary>
    public static float3 ParseColor(string text, string where)
    {
        float Linear(uint e)
        {
            // A 2.2 power stands in for the sRGB curve: 128 gives (128/255)^2.2, about 0.22.
            return MathF.Pow(e / 255f, 2.2f);
        }

        var hex = text.TrimStart('#');
        // Only the first six hex digits are read, so an eight-digit alpha pair is checked for
        // length but never parsed.
        if ((hex.Length != 6 && hex.Length != 8) ||
            !uint.TryParse(hex[..6], NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out var rgb))
        {
            throw new FormatException($"{where}: '{text}' isn't a #rrggbb colour");
        }

        // Bits 16-23 are red, 8-15 green, 0-7 blue.
        return new float3(Linear((rgb >> 16) & 0xff), Linear((rgb >> 8) & 0xff), Linear(rgb & 0xff));
    }

    /// <summary>
    /// Draws every quantity an emit carries, with everything a play scales applied.
    /// </summary>
    public Particle Make(Random rng, float3 position, in ParticlePlay play)
    {
        var scale = play.Scale;
        // Where it's sent, turned to follow where the play is pointing.
        var direction = EmitDirection(rng, play.Direction);
        var size = SizeRange.Pick(rng) * scale;
        // One of the Colors is picked evenly; Parse guarantees there is at least one.
        var birth = Colors[rng.Next(Colors.Length)];
        var death = EndColor ?? birth;
        var brightness = BrightnessRange.Pick(rng);
        // A tinted particle is multiplied by the play's tint, in linear light.
        var tint = Tinted ? play.Tint.XYZ : float3.One;
        // Where it begins inside the radius; the cube root of an even draw spreads it evenly over the volume.
        var inside = RadiusRange.Pick(rng) * scale;
        // Drawing the radius by the cube root of an even number spreads points evenly through the
        // ball; a zero radius skips the extra draws.
        var offset = inside > 0f
            ? RandomUnit(rng) * (inside * MathF.Cbrt((float)rng.NextDouble()))
            : float3.Zero;

        // A Disc's offset is projected onto the plane across the play's direction so it lies flat.
        if (inside > 0f && DirectionValue == Emission.Disc)
        {
            // Drawn in the disc's own plane.
            offset = FlattenOnto(offset, play.Direction);
        }

        return new Particle
        {
            Position = position + offset,
            Velocity = direction * (SpeedRange.Pick(rng) * scale) + play.Velocity * InheritRange.Pick(rng),
            Life = LifeRange.Pick(rng),
            Size = size,
            SizeEnd = size * GrowRange.Pick(rng),
            Color = new float4(birth * tint * brightness, AlphaRange.Pick(rng) * (Tinted ? play.Tint.W : 1f)),
            ColorEnd = new float4(death * tint * brightness, AlphaEndRange.Pick(rng)),
            FadeIn = FadeInRange.Pick(rng),
            Rotation = (float)(rng.NextDouble() * (2.0 * Math.PI)),
            Spin = SpinRange.Pick(rng) * MathF.PI / 180f * (rng.Next(2) == 0 ? -1f : 1f),
            Gravity = GravityRange.Pick(rng),
            Drag = DragRange.Pick(rng),
            Stretch = StretchRange.Pick(rng),
            Shape = ShapeValue,
            Additive = Math.Clamp(AdditiveRange.Pick(rng), 0f, 1f),
            Bounce = BounceRange.Pick(rng),
            HiddenBits = play.HiddenBits
        };
    }

    /// <summary>
    /// Cone is the axis tilted within <see cref="SpreadRange"/>, Disc goes out across the axis's plane.
    /// </summary>
    private float3 EmitDirection(Random rng, float3 axis)
    {
        switch (DirectionValue)
        {
            case Emission.Cone:
            {
                // Everything always sits within Spread of Direction, as a cosine of the angle drawn
                // between Cos(Spread) and 1, which lays the directions evenly over the whole cap.
                var spread = SpreadRange.Pick(rng) * MathF.PI / 180f;
                // An even draw of the cosine between cos(spread) and 1 lays directions evenly over
                // the cap; spread 0 always gives the axis.
                var cos = 1f - (float)rng.NextDouble() * (1f - MathF.Cos(spread));
                var sin = MathF.Sqrt(MathF.Max(0f, 1f - cos * cos));
                var a = (float)(rng.NextDouble() * (2.0 * Math.PI));
                var (u, v) = Basis(axis);
                return axis * cos + (u * MathF.Cos(a) + v * MathF.Sin(a)) * sin;
            }

            case Emission.Disc:
            {
                // Flat on the plane across the axis, tilted off it by up to Spread.
                var a = (float)(rng.NextDouble() * (2.0 * Math.PI));
                // The tilt is the drawn spread times an even draw, so it falls between 0 and the
                // spread.
                var tilt = SpreadRange.Pick(rng) * MathF.PI / 180f * (float)rng.NextDouble();
                var (u, v) = Basis(axis);
                // A tilt of zero lies flat in the plane; both parts are unit and orthogonal, so
                // the result stays unit length.
                return (u * MathF.Cos(a) + v * MathF.Sin(a)) * MathF.Cos(tilt) + axis * MathF.Sin(tilt);
            }

            default: // Sphere, evenly over every direction
                return RandomUnit(rng);
        }
    }

    private static float3 RandomUnit(Random rng)
    {
        // An even z and an even angle give an even point on the unit sphere.
        var cz = (float)(rng.NextDouble() * 2.0 - 1.0);
        var a = (float)(rng.NextDouble() * (2.0 * Math.PI));
        var s = MathF.Sqrt(1f - cz * cz);
        return new float3(s * MathF.Cos(a), s * MathF.Sin(a), cz);
    }

    private static float3 FlattenOnto(float3 v, float3 normal)
    {
        // Assumes normal is unit length; otherwise the projection is scaled wrong.
        return v - normal * float3.Dot(v, normal);
    }

    private static (float3 U, float3 V) Basis(float3 axis)
    {
        // The helper axis swaps to X when axis is near Y, so the cross product doesn't shrink
        // toward zero.
        var up = MathF.Abs(axis.Y) < 0.9f ? float3.UnitY : float3.UnitX;
        var u = float3.Normalize(float3.Cross(axis, up));
        // u and v are unit and at right angles to axis when axis is unit length.
        return (u, float3.Cross(axis, u));
    }

    public readonly record struct Range(float Min, float Max)
    {
        public float Pick(Random rng)
        {
            // A single number or equal bounds always gives Min with no draw from rng.
            return Max <= Min ? Min : Min + (Max - Min) * (float)rng.NextDouble();
        }

        public static Range Parse(string text, float fallback, string where)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                // Blank text takes the fallback as both ends.
                return new Range(fallback, fallback);
            }

            var parts = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // One or two space-separated numbers in invariant culture; the two are sorted, so "5
            // 2" reads as 2 to 5.
            if (parts.Length is < 1 or > 2 ||
                !parts.All(p => float.TryParse(p, NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _)))
            {
                throw new FormatException($"{where}: '{text}' isn't a number or a 'min max' range");
            }

            var a = float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
            var b = parts.Length == 2 ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : a;
            return new Range(Math.Min(a, b), Math.Max(a, b));
        }
    }

    /// <summary>
    /// Where each particle is sent: inside a cone around the axis it was spawned along, across its
    /// plane, or every way.
    /// </summary>
    public enum Emission
    {
        Sphere,
        Cone,
        Disc
    }
}
