/*
 * Plays sounds either placed at a transform's world position or as plain UI sounds. The emitter
 * looks up a sound behaviour by id through the registry's lookup delegate and plays it with
 * spatial data taken at call time. The UI helpers build sound event objects and pass them to the
 * registry's audio sink. If the delegate or sink is unset, or the lookup returns null, nothing
 * plays.
 */
using Valdetor;

namespace valdetor.Audio;



public class TransformAudioEmitter
{
    public readonly Transform Transform;
    
    public TransformAudioEmitter(Transform transform)
    {
        Transform = transform;
    }
    
    public void Play(string soundId, float volume = 1.0f)
    {
        SoundRegistry.LookupBehavior?.Invoke(soundId)?
            .Play(GetSpatialAudio(), volume, out _, false);
    }

    public void Play(string soundId, out IChannel? channel, float volume = 1.0f)
    {
        // An out parameter must be assigned on every path, and the null-conditional chain below
        // skips the call entirely when there is no behaviour.
        channel = null;
        SoundRegistry.LookupBehavior?.Invoke(soundId)?
            .Play(GetSpatialAudio(), volume, out channel, false);
    }

    public SpatialAudio GetSpatialAudio()
    {
        // Read fresh on every play, so a moving transform is heard where it is now.
        return SpatialAudio.FromWorldPos(Transform.GetWorldPosition());
    }
}

public static class UiAudio
{
    public static void Play(string soundId)
    {
        SoundEvent se = new SoundEvent() { SoundId = soundId };
        SoundRegistry.Audio?.PlaySound(se);
    }
    
    public static void PlayButton(ButtonState state)
    {
        ButtonSoundEvent se = new ButtonSoundEvent()
        {
            SoundId = "ui.click",
            Action = state
        };
        SoundRegistry.Audio?.PlaySound(se);
    }
}
