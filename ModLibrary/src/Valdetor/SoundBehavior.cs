/*
 * Base sound asset whose Play does nothing and hands back a null channel, for subclasses to
 * override. It also exposes an optional cluster sound through ISoundBehavior.
 */
using System.Xml.Serialization;
using valdetor.Audio;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

public class SoundBehavior : ModAsset, ISoundBehavior
{
    [XmlElement("ClusterSound")]
    public ClusterSound ClusterSound;

    public virtual void Play(SpatialAudio spatial, float volume, out IChannel iChannel, bool startPaused = false)
    {
        iChannel = null;
    }

    /// <summary>
    /// May return null when no ClusterSound element was given.
    /// </summary>
    ISoundBehavior ISoundBehavior.GetClusterSound() => ClusterSound;

    #region Display
    public override TableString.Row ToRow() => TableString.Row.Create(["SoundBehavior", Id]);
    #endregion
}
