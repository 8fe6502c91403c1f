using System.Linq;
using Ellatix.Numerics;
using Spheres.Physics;

namespace Spheres.Gameplay.Levels;

/// <summary>Owns its <see cref="LevelState"/> and its transitions; the host ticks it.</summary>
public sealed class LevelStateMachine
{
    private readonly GameSimulation sim;
    private readonly LevelColliders colliders;

    /// <summary>Which level is being played, and which level is being played next.</summary>
    public LevelState State { get; }

    /// <summary>The level currently playing, or null when idle.</summary>
    public LevelDefinition Level => LevelDefinition.Get( State.LevelId );

    /// <summary>Whether players are currently playing in this level.</summary>
    public bool InPlay => State.Phase == LevelPhase.Playing;

    /// <summary>Whether players may spawn now – while a level is being entered or played.</summary>
    public bool CanSpawn => State.Phase is LevelPhase.Entering or LevelPhase.Playing;

    /// <summary>How long 'Entering' lasts, seconds. 1</summary>
    public float enterDuration = 1f;

    /// <summary>How long it takes to clear the level for a fresh one. 0.5</summary>
    public float leaveDuration = 0.5f;

    public LevelStateMachine( GameSimulation sim, LevelColliders colliders )
    {
        this.sim = sim;
        this.colliders = colliders;
        // Starts in Loading, so nothing spawns until the colliders report themselves loaded.
        State = sim.Registry.Register( new LevelState { Phase = LevelPhase.Loading } );
        
    }

    /// <summary>Asks for a level to be played; honoured at the end of the current level. False if there is no such level.</summary>
    public bool Request( string levelId )
    {
        // An unknown id is rejected here, so Entering always has a real level.
        if ( LevelDefinition.Get( levelId ) is null )
        {
            Log.Warning( $"LevelStateMachine: no level '{levelId}'." );
            return false;
        }

        State.NextLevelId = levelId;
        // A new request cancels a pending unload, so the machine goes on to the level instead of
        // going idle.
        State.UnloadRequested = false;
        return true;
    }

    /// <summary>Asks for the level after the one playing – or after the one asked for but not yet reached.</summary>
    public void RequestNext()
    {
        var levels = LevelDefinition.All;
        if ( levels.Count == 0 ) return;

        // When no match is found the index is -1, so this falls back to the first level.
        var index = levels.ToList().FindIndex( l => l.Id == (State.NextLevelId ?? State.LevelId) );
        Request( levels[(index + 1) % levels.Count].Id );
    }

    /// <summary>Asks for the level to be unloaded at the end of the current one, with nothing to play next.</summary>
    public void Unload()
    {
        State.NextLevelId = null;
        // Outside play there is nothing to leave: Idle stays idle, and Loading or Leaving going to
        // Idle follows from the cleared NextLevelId.
        State.UnloadRequested = State.Phase is LevelPhase.Entering or LevelPhase.Playing;
    }

    private void ChangePhase( LevelPhase next )
    {
        // Exit runs before the phase changes so the old phase's clean-up happens before the new
        // phase's set-up.
        Exit( State.Phase );

        State.Phase = next;
        State.PhaseStartTick = sim.Tick;

        Enter( next );

        // The event is raised last, so listeners see the new level id and the pieces already in
        // place.
        sim.Raise( new LevelPhaseChanged( sim.Tick, next, State.LevelId ) );
    }
    
    // ----- State machine -------------------------
    
    private void Enter( LevelPhase phase )
    {
        switch ( phase )
        {
            case LevelPhase.Idle:
                State.LevelId = null;
                State.UnloadRequested = false;
                break;

            case LevelPhase.Entering:
                State.LevelId = State.NextLevelId;
                State.NextLevelId = null;
                // The colliders must be activated before the pieces are entered, because Enter
                // resets the piece bodies.
                colliders.Activate( State.LevelId );
                // Piece state is registered before SpawnAll.
                if ( Level is { } entered ) sim.Pieces.Enter( entered );
                sim.SpawnAll();
                break;

            case LevelPhase.Leaving:
                // Characters and projectiles are removed before the pieces, so nothing strikes a
                // piece that is being taken down.
                sim.DespawnAll();
                sim.RemoveAllProjectiles();
                sim.Pieces.Leave();
                break;
        }
    }

    private void Exit( LevelPhase phase )
    {
        // Colliders stay up through the leave delay and are dropped only as the phase ends.
        if ( phase == LevelPhase.Leaving ) colliders.Deactivate();
    }

    private float Elapsed => (sim.Tick - State.PhaseStartTick) * GameSimulation.TickDuration;

    internal void Tick()
    {
        switch ( State.Phase )
        {
            case LevelPhase.Loading:
                if ( colliders.IsLoaded )
                    ChangePhase( State.NextLevelId is null ? LevelPhase.Idle : LevelPhase.Entering );
                break;
            
            case LevelPhase.Idle:
                if ( State.NextLevelId is not null ) ChangePhase( LevelPhase.Entering );
                break;

            case LevelPhase.Entering:
                if ( Elapsed >= enterDuration ) ChangePhase( LevelPhase.Playing );
                break;

            case LevelPhase.Playing:
                // Leaving both for a new level and for an unload, so the clearing work runs only
                // once, in Leaving.
                if ( State.NextLevelId is not null || State.UnloadRequested ) ChangePhase( LevelPhase.Leaving );
                break;

            case LevelPhase.Leaving:
                if ( Elapsed >= leaveDuration )
                    ChangePhase( State.NextLevelId is null ? LevelPhase.Idle : LevelPhase.Entering );
                break;
        }
    }
}
