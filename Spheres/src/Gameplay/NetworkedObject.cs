namespace Spheres.Gameplay;

/// <summary>
/// Something that exists once on the server and has its state mirrored onto every client.
///
/// The contract: <b>public</b> fields go over the wire, see <see cref="NetSerializer"/>.
/// <b>private</b> values are not synced.
/// </summary>
public abstract class NetworkedObject
{
  public abstract NetworkedKind Kind { get; }

  /// <summary>
  /// The instance id. Unknown until it has been assigned.
  /// </summary>
  public NetId Id { get; internal set; }

  public NetworkedObject Clone()
  {
    // Shallow copy: arrays and strings are shared with the original, not duplicated.
    return (NetworkedObject)MemberwiseClone();
  }
}
