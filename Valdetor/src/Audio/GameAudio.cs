using Valdetor;

namespace valdetor.Audio;

/// <summary>
/// The game's sound system (SoundRegistry.Audio). Declared here with the members its callers use;
/// the OpenAL device, voices and buses behind them are in GameAudio.OpenAl.cs.
/// </summary>
public partial class GameAudio : IDisposable
{
    /// <summary>Returns the camera sounds are heard from.</summary>
    public static Func<Camera>? CameraProvider;

    public Random AudioRandom = new();

    public float RolloffFactor = 1f;

    public void PlaySound(SoundEvent soundEvent) => PlaySound(soundEvent, default, 1f);
}
