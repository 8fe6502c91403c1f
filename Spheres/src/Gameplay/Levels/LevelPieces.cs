using Ellatix.Numerics;
using Spheres.Physics;

namespace Spheres.Gameplay.Levels;

/// <summary>The live piece states of the current level – one per piece, in piece order.</summary>
public sealed class LevelPieces
{
    /// <summary>
    /// Shared by the host's live pieces and the client's mirror; every list here is cleared on
    /// Leave.
    /// </summary>
    private readonly GameSimulation sim;
    private readonly LevelColliders colliders;
    private readonly List<LevelPieceState> states = new();
    /// <summary>
    /// Keyed by piece and character, so one prop can hit several characters in the same tick, but
    /// each only once per cooldown.
    /// </summary>
    private readonly Dictionary<(int Piece, NetId Character), uint> lastPropHit = new();

    /// <summary>How hard floating pieces are pulled back under their tether, per second of drift. 2.5 brings a metre-away piece home in about a second.</summary>
    public float tetherPull = 2.5f;

    /// <summary>How much of a floating piece's horizontal speed is shed each second while its tether is taut. 0.8 kills most of a push across.</summary>
    public float tetherDamping = 0.8f;

    /// <summary>The extra drag on a floating piece while it is in the water. 0.6</summary>
    public float floatLinearDrag = 0.6f;

    /// <summary>How quickly a floating piece settles into rotating with the water. 0.4</summary>
    public float floatAngularDrag = 0.4f;

    /// <summary>How fast a prop has to be moving to count as struck rather than lying there. 7</summary>
    public float propHitSpeed = 7f;

    /// <summary>Damage per metre a second a prop is moving faster than <see cref="propHitSpeed"/>. 2.5</summary>
    public float propHitDamage = 2.5f;

    /// <summary>The most one prop can hit for.</summary>
    public float propHitMaxDamage = 45f;

    /// <summary>How long a character is immune to the same prop. 0.5</summary>
    public float propHitCooldown = 0.5f;

    /// <summary>The live pieces of the current level, in piece order.</summary>
    public IReadOnlyList<LevelPieceState> States => states;

    /// <summary>The live state of a piece, or null.</summary>
    public LevelPieceState Get( int index )
        => index >= 0 && index < states.Count && states[index].Index == index ? states[index] : states.Find( s => s.Index == index );

    /// <summary>
    /// Pieces are created only by Enter or Mirror; the constructor leaves the list empty.
    /// </summary>
    public LevelPieces( GameSimulation sim, LevelColliders colliders )
    {
        this.sim = sim;
        this.colliders = colliders;
    }

    private static PhysicsWorld Physics => PhysicsWorld.Instance;

    // ----- Lifecycle ----------------------------------------------------------

    /// <summary>Creates fresh state for every piece of a level the host is loading.</summary>
    internal void Enter( LevelDefinition level )
    {
        // Leave first so a second Enter without an unload does not leave the old level's states in
        // the registry.
        Leave();
        foreach ( var piece in level.Pieces )
        {
            // States are added in level piece order, so Get usually finds a piece by its index
            // without searching.
            states.Add( sim.Registry.Register( new LevelPieceState
            {
                LevelId = level.Id,
                Index = piece.Index,
                Health = piece.Health,
                Position = piece.Box.Position,
                Rotation = piece.Box.Rotation
            } ) );
        }

        // Colliders are reset after the states exist, so a body never lacks a state to read back
        // into.
        colliders.ResetPieces( level );
    }

    /// <summary>Replaces the client's mirror with what the host sent.</summary>
    internal void Mirror( IEnumerable<LevelPieceState> pieces )
    {
        states.Clear();
        // Sorted so Get's direct lookup holds for the mirror as well, even when the host's order
        // arrives shuffled.
        states.AddRange( pieces.OrderBy( s => s.Index ) );
    }

    /// <summary>Makes a mirrored piece's collider match the state.</summary>
    internal void MirrorCollider( LevelDefinition level, LevelPieceState s )
    {
        // A state from a different or stale level may index past this level's pieces; it is
        // skipped rather than thrown on.
        if ( s.Index < 0 || s.Index >= level.Pieces.Count ) return;

        colliders.SetPieceEnabled( level.Id, s.Index, !s.Broken );

        // Snapping a mirrored piece onto its state stops it rolling around under its own
        // simulation, and a floating one would otherwise fight the host's buoyancy.
        if ( level.Pieces[s.Index].Dynamic && !s.Broken && colliders.PieceBody( level.Id, s.Index ) is { } body )
            Physics.ResetBody( body, s.Position, s.Rotation );
    }

    internal void Leave()
    {
        foreach ( var state in states )
            sim.Registry.Remove( state.Id );

        states.Clear();
        // Cooldowns refer to piece indices, which a new level reuses, so they must not outlive the
        // level.
        lastPropHit.Clear();
    }

    // ----- Tick ---------------------------------------------------------------

    /// <summary>Applies buoyancy and tether pull after characters, before the physics step.</summary>
    internal void BeforePhysics( LevelDefinition level, float time, float dt )
    {
        foreach ( var state in states )
        {
            var piece = level.Pieces[state.Index];
            if ( !piece.Dynamic || state.Broken ) continue;
            if ( colliders.PieceBody( level.Id, state.Index ) is not { } body ) continue;

            var (position, _) = Physics.GetBodyTransform( body );
            // WaterUnder is asked at the body's live position, not the stored state, which is only
            // updated after the step.
            var water = level.WaterUnder( position.X, position.Y, position.Z );

            // A floater is below its own waterline, so buoyancy runs for as long as it is in the
            // water – not just in the frame it crosses it.
            if ( water is not null && (piece.Floats || level.WaterAt( position, time ).Depth > 0f) )
            {
                var centre = new float3( position.X, water.SurfaceAt( position.X, position.Z, time ), position.Z );
                // The inverse density gives buoyancy its lift: a floater at 0.45 gets about 2.2
                // times its weight when submerged.
                Physics.ApplyBuoyancy( body, centre, water.NormalAt( position.X, position.Z, time ), 1f / piece.Density,
                    floatLinearDrag, floatAngularDrag, water.Current, dt );
            }

            // Buoyancy has already run, so an untethered floater still floats and only skips the
            // pull.
            if ( piece.Tether <= 0f ) continue;

            var home = piece.Box.Position;
            var away = new float3( position.X - home.X, 0f, position.Z - home.Z );
            var distance = away.Length();
            var velocity = Physics.GetBodyVelocity( body );

            // Pull grows with the distance beyond the tether, not from home: at 2.5 m from home on
            // a 1.5 m tether with tetherPull 2.5 and dt 1/60, the pull adds about 0.04 m/s.
            var pull = distance <= piece.Tether ? float3.Zero
                : -away / distance * ((distance - piece.Tether) * tetherPull * dt);
            // Capped at 1 so a long frame can cancel the horizontal speed but never reverse it.
            var damping = -new float3( velocity.X, 0f, velocity.Z ) * MathF.Min( 1f, tetherDamping * dt );

            // The spin about the vertical is damped as well, so a tethered piece does not keep turning.
            var spin = Physics.GetBodyAngularVelocity( body );
            Physics.AddBodyVelocity( body, pull + damping,
                new float3( 0f, -spin.Y * MathF.Min( 1f, tetherDamping * dt ), 0f ) );
        }
    }

    /// <summary>Reads where the physics step left each dynamic piece, and catches the ones gone over the edge.</summary>
    internal void AfterPhysics( LevelDefinition level )
    {
        foreach ( var state in states )
        {
            var piece = level.Pieces[state.Index];
            if ( !piece.Dynamic || state.Broken ) continue;
            if ( colliders.PieceBody( level.Id, state.Index ) is not { } body ) continue;

            // Runs after the step so the state sent to clients matches where the body actually
            // came to rest.
            var transform = Physics.GetBodyTransform( body );
            (state.Position, state.Rotation) = (transform.Position, transform.Rotation);

            // The 10 m margin below the kill height lets a falling piece fall out of view before
            // it is removed.
            if ( state.Position.Y < level.KillHeight - 10f )
            {
                state.Broken = true;
                colliders.SetPieceEnabled( level.Id, state.Index, false );
            }
            else if ( piece.Prop )
            {
                // Props that have fallen out of the level are broken instead of checked, so they
                // never hit anyone on the way down.
                HitCharacters( piece, state, Physics.GetBodyVelocity( body ) );
            }
        }
    }

    /// <summary>
    /// Characters are treated as capsules from feet to head, with the collider radius as the
    /// capsule's radius.
    /// </summary>
    private void HitCharacters( LevelPiece piece, LevelPieceState state, float3 velocity )
    {
        var speed = velocity.Length();
        if ( speed < propHitSpeed ) return;

        // Copied because Damage may kill a character and change the list while it is being walked.
        foreach ( var character in sim.Characters.ToArray() )
        {
            if ( !character.IsAlive ) continue;

            var radius = character.Definition.ColliderRadius;
            var feet = character.State.Position + new float3( 0f, radius, 0f );
            // Max keeps the head from ending up below the feet when a collider is shorter than
            // twice its radius.
            var head = character.State.Position + new float3( 0f, MathF.Max( radius, character.Definition.ColliderHeight - radius ), 0f );

            // First the capsule's axis point nearest the box centre, then the box point nearest
            // that point, to approximate the closest pair.
            var centre = NearestPoint( Closest( state.Position, feet, head ), state.Position, state.Rotation, piece.Box.Size * 0.5f );
            // The 0.1 m slack counts a graze that only touches the capsule as a hit.
            if ( (centre - Closest( centre, feet, head )).Length() > radius + 0.1f ) continue;

            var key = (state.Index, character.Id);
            // Ticks are turned into seconds, so the cooldown does not depend on the tick rate.
            if ( lastPropHit.TryGetValue( key, out var last ) && (sim.Tick - last) * GameSimulation.TickDuration < propHitCooldown ) continue;

            lastPropHit[key] = sim.Tick;

            // Faster strikes hurt more, capped at propHitMaxDamage.
            var damage = MathF.Min( propHitMaxDamage, (speed - propHitSpeed) * propHitDamage + 5f )
                       * character.Stats[Stats.StatId.BlastDamageTaken];
            sim.Damage( character.Id, damage, NetId.None, false, false );
            // Characters without a collider take damage but are not knocked back.
            character.Collider?.Push( velocity * 0.5f + new float3( 0f, 3f, 0f ) );
        }
    }

    /// <summary>The nearest point of a segment to a point.</summary>
    private static float3 Closest( float3 p, float3 a, float3 b )
    {
        var ab = b - a;
        // The 1e-6 floor avoids a divide by zero when the capsule has no length, which returns its
        // single point.
        var t = Math.Clamp( float3.Dot( p - a, ab ) / MathF.Max( 1e-6f, float3.Dot( ab, ab ) ), 0f, 1f );
        return a + ab * t;
    }

    /// <summary>
    /// With the 0.4 numerator, a piece of density 0.4 moves at full scale; the clamp keeps the
    /// scale between 0.25 and 1.6, so a density of 0.1 still gets only 1.6.
    /// </summary>
    private static float Lightness( LevelPiece piece ) => Math.Clamp( 0.4f / piece.Density, 0.25f, 1.6f );

    // ----- Swinging -----------------------------------------------------------

    /// <summary>Pushes a dynamic piece, with a random tumble; lighter pieces move more.</summary>
    public void Push( int index, float3 velocity, float tumble = 4f )
    {
        var state = Get( index );
        var level = sim.Levels.Level;
        // Index is used directly into Pieces here; a null or broken state has already returned
        // before that.
        if ( state is null || state.Broken || level is null || !level.Pieces[index].Dynamic ) return;
        if ( colliders.PieceBody( level.Id, index ) is not { } body ) return;

        var lightness = Lightness( level.Pieces[index] );
        // The random spin comes from the simulation's own generator, so the host's tumble is
        // reproducible from its seed.
        var spin = new float3( (float)sim.Random.NextDouble() - 0.5f, (float)sim.Random.NextDouble() - 0.5f, (float)sim.Random.NextDouble() - 0.5f );
        Physics.AddBodyVelocity( body, velocity * lightness, spin * (tumble * lightness * 2f) );
    }

    /// <summary>Pushes every dynamic piece within a radius, away from a point – the explosion's shove.</summary>
    public void PushInRadius( float3 center, float radius, float speed )
    {
        var level = sim.Levels.Level;
        if ( level is null || speed <= 0f ) return;

        foreach ( var state in states )
        {
            var piece = level.Pieces[state.Index];
            if ( state.Broken || !piece.Dynamic ) continue;

            // The distance is to the box surface, so a large piece is shoved when the blast is
            // near its edge, not just its centre.
            var distance = (NearestPoint( center, state.Position, state.Rotation, piece.Box.Size * 0.5f ) - center).Length();
            if ( distance > radius ) continue;

            var direction = state.Position - center;
            // Below 1 cm from the centre there is no direction to push, so the piece is thrown
            // straight up.
            direction = direction.LengthSquared() > 1e-4f ? float3.Normalize( direction ) : float3.UnitY;
            // Falloff never drops below 0.3, so a piece at the very edge still gets 30% of the
            // shove.
            var falloff = Math.Clamp( 1f - distance / radius, 0.3f, 1f );
            // The upward 0.6 lifts pieces off the ground instead of sliding them along it.
            Push( state.Index, ( direction + new float3( 0f, 0.6f, 0f ) ) * (speed * falloff), 6f * falloff );
        }
    }

    /// <summary>Swings at everything within a cone in front of the eye – a melee swing.</summary>
    public void Strike( NetId attacker, float3 eye, float3 aim, float range, float cosHalfArc, float damage, float knockback )
    {
        var level = sim.Levels.Level;
        if ( level is null ) return;

        // Copied because Damage can set off an explosion, which calls back into this class.
        foreach ( var state in states.ToArray() )
        {
            var piece = level.Pieces[state.Index];
            if ( state.Broken || (!piece.Breakable && !piece.Dynamic) ) continue;

            var point = NearestPoint( eye, state.Position, state.Rotation, piece.Box.Size * 0.5f );
            var offset = point - eye;
            var distance = offset.Length();
            // Within 0.4 m the direction is unreliable, so a point that close counts as hit
            // whatever the aim.
            if ( distance > range || distance > 0.4f && float3.Dot( offset / distance, aim ) < cosHalfArc ) continue;

            if ( piece.Breakable ) Damage( state.Index, damage, attacker, point );
            // A piece the swing has just broken is not pushed; its collider is already off.
            if ( !state.Broken )
                Push( state.Index, ( aim + new float3( 0f, 0.35f, 0f ) ) * (knockback * 1.6f), 8f );
        }
    }

    // ----- Damage -------------------------------------------------------------

    /// <summary>Deals damage to a piece, and breaks it at zero.</summary>
    public void Damage( int index, float amount, NetId attacker, float3 point )
    {
        var state = Get( index );
        var level = sim.Levels.Level;
        // Zero or negative damage changes nothing and raises no event.
        if ( state is null || state.Broken || level is null || amount <= 0f ) return;

        var piece = level.Pieces[index];
        if ( !piece.Breakable ) return;

        state.Health = MathF.Max( 0f, state.Health - amount );
        // The last argument is the remaining health fraction, from 1 to 0.
        sim.Raise( new PieceDamaged( sim.Tick, state.Id, index, point, amount, state.Health / piece.Health ) );

        if ( state.Health > 0f ) return;

        // Broken is set before the explosion, so a blast reaching this piece again is skipped and
        // chains do not repeat.
        state.Broken = true;
        colliders.SetPieceEnabled( level.Id, index, false );
        sim.Raise( new PieceBroken( sim.Tick, state.Id, index, attacker ) );

        // The blast is credited to nobody, not to the attacker who broke the piece.
        if ( piece.Blast > 0f )
            sim.Explode( NetId.None, state.Position, piece.Blast, piece.BlastDamage, piece.BlastKnockback, shakesCamera: true );
    }

    /// <summary>Deals damage to every breakable piece within a radius of a point.</summary>
    public void DamageInRadius( float3 center, float radius, float damage, NetId attacker )
    {
        var level = sim.Levels.Level;
        if ( level is null ) return;

        // Copied because Damage can set off an explosion that damages other pieces during the
        // walk.
        foreach ( var state in states.ToArray() )
        {
            var piece = level.Pieces[state.Index];
            if ( state.Broken || !piece.Breakable ) continue;

            // Nearest box point rather than centre, so a blast at a wall hits a wall.
            var nearest = NearestPoint( center, state.Position, state.Rotation, piece.Box.Size * 0.5f );
            if ( (nearest - center).Length() > radius ) continue;

            Damage( state.Index, damage, attacker, nearest );
        }
    }

    /// <summary>The nearest point of an oriented box to a point.</summary>
    public static float3 NearestPoint( float3 p, float3 center, floatQuat rotation, float3 half )
    {
        // Works in the box's own frame, where the box is axis-aligned, and clamps each axis to
        // half its size.
        var inverse = floatQuat.Inverse( rotation );
        var local = float3.Transform( p - center, inverse );
        local = float3.Clamp( local, -half, half );
        return center + float3.Transform( local, rotation );
    }
}
