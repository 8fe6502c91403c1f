/*
 * Presents a group of audio channels as one channel by passing each control call on to every
 * wrapped channel. The volume and pitch multipliers and the spatial audio setting are stored here
 * as well as pushed to each channel, so reads return the last value set. An optional subscribed
 * cluster channel also receives parameter changes and is unsubscribed on Stop.
 */
using valdetor.Audio;
using System.Collections.Generic;

using valdetor.util;

namespace ModLibrary.Valdetor
{
    /// <summary>
    /// Wraps multiple IChannels and treats them as a single playback instance.
    /// </summary>
    public class MultiChannelWrapper : IChannel
    {
        /// <summary>
        /// The sound behind the group, exposed both as MultiSound and as the generic Sound.
        /// </summary>
        private MultiSound bm;
        public MultiSound MultiSound => bm;
        public ISoundBehavior Sound => bm;
        /// <summary>
        /// The list is held by reference, not copied. A channel added later receives only calls
        /// made after it joined, and keeps older multiplier or spatial settings it never received.
        /// </summary>
        public readonly List<IChannel> Channels;

        public MultiChannelWrapper(MultiSound multiSound, List<IChannel> channels)
        {
            bm = multiSound;
            Channels = channels;
            // The multipliers start at 1 but are not pushed here, so each channel keeps its own
            // values until a setter runs.
            _volumeMultiplier = 1.0f;
            _pitchMultiplier = 1.0f;
        }

        private float _volumeMultiplier;
        private float _pitchMultiplier;

        public IClusterChannel SubscribedClusterSound { get; set; }

        public float VolumeMultiplier
        {
            get => _volumeMultiplier;
            set
            {
                _volumeMultiplier = value;
                // Every channel gets the same absolute value. Nothing is scaled relative to a
                // channel's earlier setting.
                foreach (var channel in Channels)
                    channel.VolumeMultiplier = value;
            }
        }

        public float PitchMultiplier
        {
            get => _pitchMultiplier;
            set
            {
                _pitchMultiplier = value;
                foreach (var channel in Channels)
                    channel.PitchMultiplier = value;
            }
        }

        public void Stop(bool stopImmediate = false)
        {
            foreach (var channel in Channels)
                channel.Stop(stopImmediate);
            // Unsubscribing after the channels stop detaches the group from its cluster. A null
            // cluster is skipped.
            SubscribedClusterSound?.UnSubscribe(this);
        }

        public void SetPaused(bool isPaused)
        {
            foreach (var channel in Channels)
                channel.SetPaused(isPaused);
        }

        public SpatialAudio SpatialAudio { get; private set; }
        public virtual void SetSpatialAudio(SpatialAudio spatial)
        {
            SpatialAudio = spatial;
            foreach (var channel in Channels)
                channel.SetSpatialAudio(spatial);
        }

        /// <summary>
        /// The cluster receives the same parameter after the wrapped channels, through its IChannel
        /// interface.
        /// </summary>
        public void SetParameter(KeyHash idHash, float value)
        {
            foreach (var channel in Channels)
                channel.SetParameter(idHash, value);
            ((IChannel)SubscribedClusterSound)?.SetParameter(idHash, value);
        }

        /// <summary>
        /// Only the wrapped channels apply parameters here. The cluster is not called.
        /// </summary>
        public void ApplyParameters()
        {
            foreach (var channel in Channels)
                channel.ApplyParameters();
        }

        public void HandleFade(double deltaTime)
        {
            foreach (var channel in Channels)
                channel.HandleFade(deltaTime);
        }

        public void UpdateVolume()
        {
            foreach (var channel in Channels)
                channel.UpdateVolume();
        }

        public void UpdatePitch()
        {
            foreach (var channel in Channels)
                channel.UpdatePitch();
        }

        public void UpdateLpf()
        {
            foreach (var channel in Channels)
                channel.UpdateLpf();
        }

        public void UpdateHpf()
        {
            foreach (var channel in Channels)
                channel.UpdateHpf();
        }

        public void DrawDebug()
        {
            foreach (var channel in Channels)
                channel.DrawDebug();
        }

        public bool IsPlaying()
        {
            // Returns true once any channel plays, so the group counts as playing until its last
            // channel stops.
            foreach (var channel in Channels)
                if (channel.IsPlaying()) return true;
            return false;
        }

        public bool IsVirtual()
        {
            // A single virtual channel marks the whole group as virtual.
            foreach (var channel in Channels)
                if (channel.IsVirtual()) return true;
            return false;
        }

        public bool IsPaused()
        {
            // Reports paused if any channel is paused. With an empty Channels list, all three
            // queries return false.
            foreach (var channel in Channels)
                if (channel.IsPaused()) return true;
            return false;
        }
    }
}
