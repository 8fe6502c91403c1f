using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ellatix.Numerics;
using Valdetor.Rendering.VFX;

namespace ModLibrary.Valdetor;

/// <summary>
/// A particle effect you can play by name.
/// You play it by name, like....
/// <code>
/// ParticleEffects.Play("nova", position);
/// </code>
///
/// You define it in the XML below!
/// <code>
/// &lt;ParticleEffect Id="nova"&gt;
///   &lt;Emitter Shape="Glow" Count="40 60" Life="0.5 0.9"
///            Size="0.4 0.8" Grow="0.05" Color="#ffd184" ColorEnd="#ff6a2a"
///            Alpha="0.9" AlphaEnd="0" Speed="6 14" Direction="Sphere"
///            Gravity="0" Drag="2.5" Additive="1" /&gt;
/// &lt;/ParticleEffect&gt;
/// </code>
///
/// <see cref="ParticleEmitterDef"/> docs.<br />
/// <see cref="ParticlePlay"/> docs.
/// </summary>
[ModAsset]
public class ParticleEffect : ModAsset
{
    /// <see cref="ParticleEmitterDef"/>
    [XmlElement("Emitter")]
    public List<ParticleEmitterDef> Emitters = new();

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        foreach (var emitter in Emitters)
        {
            // Parse throws FormatException on bad XML, naming this effect's Id.
            emitter.Parse(Id);
        }
    }

    /// <summary>
    /// Whether any emitter keeps feeding particles while the effect runs, rather than ending in a single burst,
    /// which is what a <see cref="ParticleTrail"/> is for.
    /// </summary>
    public bool Streams => Emitters.Any(e => e.IsStream);

    /// <summary>
    /// Lights the effect's burst emitters once; streams need <see cref="ParticleTrail"/>.
    /// </summary>
    /// <param name="system">Where the particles go.</param>
    /// <param name="rng">Where the randomness comes from.</param>
    /// <param name="play">Where it plays, which way it points, and how big.</param>
    public void Burst(ParticleSystem system, Random rng, in ParticlePlay play)
    {
        // Stream emitters are skipped here; only a ParticleTrail feeds them.
        foreach (var emitter in Emitters)
        {
            if (emitter.IsStream)
            {
                continue;
            }

            // Count is drawn once per emitter and rounded, then scaled, so "40 60" at CountScale
            // 0.5 gives 20 to 30; a scale of zero puts out nothing.
            var count = (int)MathF.Round(emitter.CountRange.Pick(rng) * play.CountScale);
            for (var i = 0; i < count; i++)
            {
                var particle = emitter.Make(rng, play.Position, play);
                system.Emit(ref particle);
            }
        }
    }

    public override Gui.TableString.Row ToRow()
    {
        return Gui.TableString.Row.Create("ParticleEffect", Id);
    }
}
