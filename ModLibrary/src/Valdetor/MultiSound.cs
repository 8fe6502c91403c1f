/*
 * Plays a group of sounds together: data loading passes down to every child sound, and Play starts
 * each child with the same position, volume and pause flag, then wraps the channels they return
 * into one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using valdetor;
using valdetor.Audio;

namespace ModLibrary.Valdetor;

[ModAsset]
public class MultiSound : SoundBehavior
{
    [XmlElement("Sound", typeof(SoundAsset))]
    [XmlElement(nameof(CompoundSound), typeof(CompoundSound))]
    public List<SoundBehavior> Sounds = new();

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        foreach (var sound in Sounds)
        {
            sound.OnDataLoad(mod);
        }

        ClusterSound?.OnDataLoad(mod);
    }

    public override void Play(SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false)
    {
        var channels = new List<IChannel>(Sounds.Count);
        foreach (var sound in Sounds)
        {
            sound.Play(spatial, volume, out var channel, startPaused);
            // A child that gives back no channel is left out of the wrapper rather than stored as
            // null.
            if (channel != null)
            {
                channels.Add(channel);
            }
        }

        iChannel = new MultiChannelWrapper(this, channels);
    }
}
