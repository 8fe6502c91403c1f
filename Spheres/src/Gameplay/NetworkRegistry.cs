namespace Spheres.Gameplay;

/// <summary>
/// Every networked object we know about.
///
/// Not thread safe.
/// </summary>
public sealed class NetworkRegistry
{
  private readonly SortedDictionary<uint, NetworkedObject> objects = new();
  /// <summary>
  /// Ids start at 1 so that no registered object ever gets the reserved 0.
  /// </summary>
  private uint nextId = 1; // 0 is NetId.None

  public int Count => objects.Count;

  public IEnumerable<NetworkedObject> All => objects.Values;

  public IEnumerable<T> OfType<T>() where T : NetworkedObject => objects.Values.OfType<T>();

  /// <summary>Assigns the next free id and tracks it.</summary>
  public T Register<T>(T obj) where T : NetworkedObject
  {
    // Refuses anything with a valid id, so the same object cannot be given two ids.
    if (obj.Id.IsValid)
    {
      throw new InvalidOperationException($"{obj.Kind} {obj.Id} is already registered.");
    }

    obj.Id = new NetId(nextId++);
    objects.Add(obj.Id.Value, obj);
    return obj;
  }

  /// <summary>Tracks something that already arrived with its id.</summary>
  public T Adopt<T>(T obj) where T : NetworkedObject
  {
    if (!obj.Id.IsValid)
    {
      throw new InvalidOperationException($"{obj.Kind} has no id to adopt.");
    }

    // Overwrites any object already tracked under this id instead of throwing.
    objects[obj.Id.Value] = obj;
    // Keeps Register from later handing out an id that arrived from elsewhere; an adopted id of
    // uint.MaxValue wraps nextId to 0.
    nextId = Math.Max(nextId, obj.Id.Value + 1);
    return obj;
  }

  /// <summary>
  /// Renumbers something that's already tracked.
  /// You can't just change the id, since the key in here would stay behind while the object
  /// claims the new one.
  /// </summary>
  public void ChangeId(NetworkedObject obj, NetId id)
  {
    if (obj.Id == id)
    {
      return;
    }

    // Drops the old key first so Adopt files the object under the new one only.
    objects.Remove(obj.Id.Value);
    obj.Id = id;
    Adopt(obj);
  }

  public bool Remove(NetId id) => objects.Remove(id.Value);

  public bool Contains(NetId id) => objects.ContainsKey(id.Value);

  public NetworkedObject? Get(NetId id) => objects.GetValueOrDefault(id.Value);

  public T? Get<T>(NetId id) where T : NetworkedObject => Get(id) as T;

  /// <summary>
  /// An independent copy of everything, as it is right now.
  /// </summary>
  public GameSnapshot Snapshot(uint tick) => new(tick, objects.Values.Select(o => o.Clone()).ToArray());
}

/// <summary>
/// A frozen copy of the world at a single server tick.
/// </summary>
public readonly record struct GameSnapshot(uint Tick, NetworkedObject[] Objects);
