using System.Xml.Serialization;
using Ellatix.Numerics;
using ModLibrary;

namespace Spheres.Gameplay.Levels;

[ModAsset("Level")]
public class LevelDefinition : ModAsset
{
    [XmlAttribute]
    public string Name { get; set; }

    /// <summary>Range-rotation filter: pickers only offer <see cref="InRotation"/> levels (turned off to keep a level for the editor).</summary>
    [XmlAttribute]
    public bool InRotation { get; set; } = true;

    /// <summary>A sphere below this height is considered out.</summary>
    [XmlAttribute]
    public float KillHeight { get; set; } = -30f;

    [XmlElement("Spawn")]
    public List<LevelSpawn> Spawns { get; set; } = [];

    [XmlElement("Box")]
    public List<LevelBox> Boxes { get; set; } = [];

    [XmlElement("Model")]
    public List<LevelModel> Models { get; set; } = [];

    [XmlElement("Ramp")]
    public List<LevelRamp> Ramps { get; set; } = [];

    [XmlElement("JumpPad")]
    public List<LevelJumpPad> JumpPads { get; set; } = [];

    [XmlElement("Water")]
    public List<LevelWater> Water { get; set; } = [];

    [XmlElement("Float")]
    public List<LevelFloat> Floats { get; set; } = [];

    [XmlElement("Prop")]
    public List<LevelProp> Props { get; set; } = [];

    [XmlElement("Sky")]
    public LevelSky Sky { get; set; }

    [XmlElement("Sun")]
    public LevelSun Sun { get; set; }

    /// <summary>The indestructible boxes, plus the ramp decks and the jump pad plates.</summary>
    [XmlIgnore]
    public List<LevelBox> Solids { get; private set; } = [];

    /// <summary>Every <see cref="LevelPiece"/>: the destructible boxes, the floats and the props.</summary>
    [XmlIgnore]
    public List<LevelPiece> Pieces { get; private set; } = [];

    /// <summary>The water there, if any, and how deep.</summary>
    public (LevelWater Water, float Depth) WaterAt(float3 p, float time)
    {
        // Returns the first listed water with positive depth at p, so where water volumes overlap,
        // list order decides which one wins.
        foreach (var water in Water)
        {
            float depth = water.DepthAt(p, time);

            if (depth > 0)
                return (water, depth);
        }

        // Null with zero depth means dry; callers must check Water before using it.
        return (null, 0);
    }

    /// <summary>The water covering (x, z) that y is not below, nearest surface first.</summary>
    public LevelWater WaterUnder(float x, float y, float z) =>
        Water.Where(w => w.Covers(x, z) && y >= w.Min.Y - 0.05f)
             .OrderBy(w => MathF.Abs(w.SurfaceY - y))
             .FirstOrDefault();

    /// <summary>Name, else Id — nothing has to carry a display name.</summary>
    public string DisplayName => string.IsNullOrEmpty(Name) ? Id : Name;

    /// <summary>
    /// Builds a fresh list on every read, so cache it in loops rather than reading it repeatedly.
    /// </summary>
    public static IReadOnlyList<LevelDefinition> All => ModLoader.GetAll<LevelDefinition>().ToList();

    /// <summary>
    /// A null or empty id gives null without asking the loader.
    /// </summary>
    public static LevelDefinition Get(string id) => string.IsNullOrEmpty(id) ? null : ModLoader.Get<LevelDefinition>(id);

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // Spawns, boxes and models parse first because Solids and Pieces below read their parsed
        // Position, Size and Health.
        foreach (var spawn in Spawns) spawn.Parse(this);
        foreach (var box in Boxes) box.Parse(this);
        foreach (var model in Models) model.Parse(this);

        // Sky and Sun may be left out of the file; defaults keep renderers from meeting null.
        Sky ??= new LevelSky();
        Sun ??= new LevelSun();
        Sky.Parse(this);
        Sun.Parse(this);

        // Water must be parsed before the float check below, which calls WaterUnder on it.
        foreach (var water in Water) water.Parse(this);

        // Health of zero or less marks a box indestructible, so it goes to Solids; boxes above
        // zero become pieces below, and no box lands in both.
        Solids = [.. Boxes.Where(b => b.Health <= 0)];

        // Each ramp adds one deck box and each jump pad adds two, its plate and its non-colliding
        // disc.
        foreach (var ramp in Ramps) Solids.Add(ramp.Parse(this));
        foreach (var pad in JumpPads) Solids.AddRange(pad.Parse(this));

        // Reset so that loading the data again does not keep pieces from an earlier load.
        Pieces = [];

        // Each piece's index is its position in Pieces, taken before it is added, so indices run
        // 0, 1, 2 across boxes, then floats, then props.
        foreach (var box in Boxes.Where(b => b.Health > 0))
            Pieces.Add(new LevelPiece(Pieces.Count, box, box.Health, box.Material, floats: false));

        foreach (var buoy in Floats) Pieces.Add(buoy.Parse(this, Pieces.Count));
        foreach (var prop in Props) Pieces.Add(prop.Parse(this, Pieces.Count));

        // A float with no water under it will fall; warn about it.
        foreach (var piece in Pieces.Where(p => p.Floats && WaterUnder(p.Box.Position.X, p.Box.Position.Y, p.Box.Position.Z) is null))
            Log.Warning($"Level '{Id}': a <Float> at {piece.Box.Position} isn't over any <Water>; it will fall.");

        // GetSpawn still works with no spawns, returning a default spawn at the origin.
        if (Spawns.Count == 0)
            Log.Warning($"Level '{Id}' has no <Spawn>; characters will spawn at the origin.");
    }

    /// <summary>Where the nth member spawns, wrapping round if there are more members than spawns.</summary>
    public LevelSpawn GetSpawn(int index) =>
        Spawns.Count == 0 ? new LevelSpawn() : Spawns[(int)((uint)index % (uint)Spawns.Count)];
}

public class LevelSpawn
{
    [XmlAttribute("Position")]
    public string PositionText { get; set; }

    [XmlAttribute("Yaw")]
    public float YawDegrees { get; set; }

    [XmlIgnore]
    public float3 Position { get; private set; }

    [XmlIgnore]
    public float Yaw => YawDegrees * (MathF.PI / 180f);

    /// <summary>
    /// A missing or unreadable Position falls back to the origin.
    /// </summary>
    internal void Parse(LevelDefinition level) => Position = XmlValues.ParseVector(PositionText, float3.Zero, level, "spawn position");
}
