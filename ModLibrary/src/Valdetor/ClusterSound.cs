/*
 * Plays each sound of the group with the same spatial data and volume, then bundles the channels
 * that actually started into one ClusterChannelWrapper, dropping null channels.
 */
using System;
using System.Collections.Generic;
using valdetor.Audio;

namespace ModLibrary.Valdetor;

public class ClusterSound : MultiSound
{
    public override void Play(SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false)
    {
        var list = new List<IChannel>(Sounds.Count);
        foreach (var sound in Sounds)
        {
            sound.Play(spatial, volume, out var ch, startPaused);
            if (ch != null)
                list.Add(ch);
        }

        iChannel = new ClusterChannelWrapper(this, list);
    }
}
