/*
 * Wraps the channels started by a ClusterSound as one channel and tracks which outside channels
 * are subscribed to it. Its spatial position follows the average of its subscribers, and it stops
 * when the last subscriber leaves.
 */
using valdetor.Audio;
using System.Collections.Generic;

namespace ModLibrary.Valdetor;

public class ClusterChannelWrapper : MultiChannelWrapper, IClusterChannel
{
    ClusterSound bi;
    public HashSet<IChannel> SubscribedChannels;

    public ClusterSound ClusterSound => bi;

    public int SubscribedCount => SubscribedChannels.Count;
    public bool IsStopping { get; private set; }

    public ClusterChannelWrapper(ClusterSound clusterSound, List<IChannel> channels) : base(clusterSound, channels)
    {
        bi = clusterSound;
        SubscribedChannels = new();
    }

    /// <summary>
    /// A cluster never belongs to another cluster: this reads as null and ignores writes.
    /// </summary>
    IClusterChannel IChannel.SubscribedClusterSound { get => null; set {} }

    /// <summary>
    /// The set rejects duplicates, so the back-reference is set only on the first subscription.
    /// </summary>
    public bool Subscribe(IChannel channel)
    {
        var added = SubscribedChannels.Add(channel);
        if (added) channel.SubscribedClusterSound = this;
        return added;
    }

    /// <summary>
    /// Stops whenever the set is empty afterwards, even if the channel was not subscribed.
    /// </summary>
    public void UnSubscribe(IChannel channel)
    {
        SubscribedChannels.Remove(channel);
        if (SubscribedCount == 0)
        {
            Stop();
            IsStopping = true;
        }
    }

    private SpatialAudio _cachedSpatial = default;
    /// <summary>
    /// With no subscribers the last average is reused, so the cluster keeps its position.
    /// </summary>
    public void UpdateSpatialAudio()
    {
        SpatialAudio spatialAvg = default;
        foreach (var channel in SubscribedChannels)
        {
            spatialAvg += channel.SpatialAudio;
        }

        if (SubscribedChannels.Count > 0)
        {
            spatialAvg /= SubscribedCount;
            _cachedSpatial = spatialAvg;
            base.SetSpatialAudio(spatialAvg);
        }
        else
        { base.SetSpatialAudio(_cachedSpatial); }
    }
}
