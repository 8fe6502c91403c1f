/*
 * Turns networked objects and game events into bytes and back, using layouts that the static
 * constructor builds once by reflection and that stay fixed after it. An object goes out as its
 * kind byte, its 4-byte id, then each public instance field in declaration order. An event goes
 * out as its index byte, then the properties that match its widest constructor's parameters, and
 * it is rebuilt by calling that constructor. WriteValue and ReadValue switch on the declared type
 * and recurse into arrays, so both ends must hold the same layouts, which Describe prints as text.
 * Any field of an unsupported type makes type initialization throw.
 */
using System.Reflection;
using System.Text;
using Ellatix.Numerics;

namespace Spheres.Gameplay;

/// <summary>
/// reflection based reader and writer for <see cref="NetworkedObject"/> and <see cref="GameEvent"/>
///
/// fields go in declaration order, which is stable across builds, so leaning on it beats
/// burning an attribute onto every field. public fields and properties only, they are the
/// state other code is meant to see.
/// things that reference each other go as an <see cref="NetId"/> and get resolved on the far
/// end, never as the object itself.
/// </summary>
public static class NetSerializer
{
  /// <summary>
  /// Filled only by the static constructor. Objects are keyed two ways: writing looks up the
  /// runtime type, reading looks up the kind byte from the wire.
  /// </summary>
  private static readonly Dictionary<NetworkedKind, ObjectLayout> objectsByKind = new();
  private static readonly Dictionary<Type, ObjectLayout> objectsByType = new();
  /// <summary>
  /// An event's position in this list is the index byte sent on the wire.
  /// </summary>
  private static readonly List<EventLayout> events = new();
  private static readonly Dictionary<Type, EventLayout> eventsByType = new();

  static NetSerializer()
  {
    var types = typeof(NetworkedObject).Assembly.GetTypes();

    foreach (var type in types.Where(t => t.IsSubclassOf(typeof(NetworkedObject)) && !t.IsAbstract))
    {
      // Each concrete type needs a public parameterless constructor, because a throwaway instance
      // is made just to read its kind. Two types that report the same kind make the Add below
      // throw.
      var kind = ((NetworkedObject)Activator.CreateInstance(type)!).Kind;
      // Metadata tokens follow declaration order, so reader and writer walk the fields in the same
      // sequence.
      var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken).ToArray();
      foreach (var field in fields)
      {
        Check(field.FieldType, $"{type.Name}.{field.Name}");
      }

      var layout = new ObjectLayout(kind, type, fields);
      objectsByKind.Add(kind, layout);
      objectsByType.Add(type, layout);
    }

    // Sorting by full name makes the indices independent of the order GetTypes returns them in.
    // Adding or renaming an event type shifts the index of every event that sorts after it.
    foreach (var type in types
               .Where(t => t.IsSubclassOf(typeof(GameEvent)) && !t.IsAbstract)
               .OrderBy(t => t.FullName, StringComparer.Ordinal))
    {
      // The widest constructor sets the wire order. Each of its parameters needs a public property
      // with exactly the same name, since GetProperty is case sensitive here.
      var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
      var properties = ctor.GetParameters().Select(p => type.GetProperty(p.Name)!).ToArray();
      foreach (var property in properties)
      {
        Check(property.PropertyType, $"{type.Name}.{property.Name}");
      }

      // The index has to fit in one byte, so a 257th event type overflows and throws.
      var layout = new EventLayout(checked((byte)events.Count), type, ctor, properties);
      events.Add(layout);
      eventsByType.Add(type, layout);
    }
  }

  private static void Check(Type type, string where)
  {
    if (!IsSupported(type))
    {
      throw new NotSupportedException($"NetSerializer: {where} is a {type.Name}, which can't go over the network.");
    }
  }

  /// <summary>
  /// Arrays are checked through their element type, so int[][] and Kind[] pass. Any enum passes,
  /// whatever its underlying type.
  /// </summary>
  public static bool IsSupported(Type t)
  {
    return t == typeof(float) || t == typeof(int) || t == typeof(uint) || t == typeof(bool) ||
           t == typeof(byte) || t == typeof(string) || t == typeof(NetId) ||
           t == typeof(float2) || t == typeof(float3) || t == typeof(floatQuat) ||
           t.IsEnum || (t.IsArray && IsSupported(t.GetElementType()!));
  }

  /// <summary>
  /// Lays out every networked object, game event and enum we carry, by name, as text.
  /// two builds that agree on this can talk.
  /// </summary>
  public static string Describe()
  {
    var builder = new StringBuilder();
    var enums = new SortedDictionary<string, Type>(StringComparer.Ordinal);

    // Appends " name:FullTypeName" and strips array ranks, so an enum used only inside an array
    // still gets listed.
    void Field(string name, Type w)
    {
      builder.Append(' ').Append(name).Append(':').Append(w.FullName);
      while (w.IsArray)
      {
        w = w.GetElementType()!;
      }

      if (w.IsEnum)
      {
        enums[w.FullName!] = w;
      }
    }

    // Objects are ordered by kind byte, events are already in index order, and the
    // SortedDictionary orders enums by name, so the text comes out the same on every run.
    foreach (var layout in objectsByKind.Values.OrderBy(l => (byte)l.Kind))
    {
      builder.Append("object ").Append((byte)layout.Kind).Append(' ').Append(layout.Type.FullName).Append(':');
      foreach (var field in layout.Fields)
      {
        Field(field.Name, field.FieldType);
      }

      builder.Append('\n');
    }

    foreach (var layout in events)
    {
      builder.Append("event ").Append(layout.Index).Append(' ').Append(layout.Type.FullName).Append(':');
      foreach (var property in layout.Properties)
      {
        Field(property.Name, property.PropertyType);
      }

      builder.Append('\n');
    }

    foreach (var (name, type) in enums)
    {
      // One line per enum, e.g. "enum Foo: A=0 B=1", so a renumbered member changes the text too.
      builder.Append("enum ").Append(name).Append(": ")
        .AppendJoin(' ', Enum.GetValues(type).Cast<object>().Select(v => $"{v}={Convert.ToInt64(v)}")).Append('\n');
    }

    return builder.ToString();
  }

  public static IEnumerable<Type> ObjectTypes => objectsByType.Keys;
  public static IEnumerable<Type> EventTypes => events.Select(e => e.Type);

  public static void WriteObject(BinaryWriter w, NetworkedObject obj)
  {
    var layout = objectsByType[obj.GetType()];
    // The kind byte comes first, because ReadObject needs it to choose the layout before it reads
    // anything else.
    w.Write((byte)layout.Kind);
    w.Write(obj.Id!.Value);
    foreach (var field in layout.Fields)
    {
      WriteValue(w, field.FieldType, field.GetValue(obj));
    }
  }

  public static NetworkedObject ReadObject(BinaryReader r)
  {
    var kind = (NetworkedKind)r.ReadByte();
    if (!objectsByKind.TryGetValue(kind, out var layout))
    {
      throw new InvalidDataException($"NetSerializer: unknown networked kind {kind}.");
    }

    // Builds a fresh instance, so any non-public state keeps whatever the parameterless
    // constructor gives it.
    var obj = (NetworkedObject)Activator.CreateInstance(layout.Type)!;
    obj.Id = new NetId(r.ReadUInt32());
    foreach (var field in layout.Fields)
    {
      field.SetValue(obj, ReadValue(r, field.FieldType));
    }

    return obj;
  }

  /// <summary>
  /// Makes <paramref name="to"/> hold exactly what <paramref name="from"/> holds.
  /// </summary>
  public static void CopyFields(NetworkedObject from, NetworkedObject to)
  {
    // The layout comes from `to`, so `from` must be an instance of the type that declares these
    // fields.
    foreach (var field in objectsByType[to.GetType()].Fields)
    {
      var value = field.GetValue(from);

      // An equal array leaves `to` holding its own instance. Otherwise `to` gets the same array
      // reference as `from`, not a copy.
      if (value is Array caught && field.GetValue(to) is Array held)
      {
        // Don't replace an array whose contents are already the same.
        if (SameItems(caught, held))
        {
          continue;
        }
      }

      field.SetValue(to, value);
    }
  }

  private static bool SameItems(Array a, Array b)
  {
    if (a.Length != b.Length)
    {
      return false;
    }

    for (var i = 0; i < a.Length; i++)
    {
      // The static Equals compares boxed elements by value, so two boxed 3f count as equal.
      if (!Equals(a.GetValue(i), b.GetValue(i)))
      {
        return false;
      }
    }

    return true;
  }

  public static void WriteEvent(BinaryWriter w, GameEvent e)
  {
    var layout = eventsByType[e.GetType()];
    w.Write(layout.Index);
    foreach (var property in layout.Properties)
    {
      WriteValue(w, property.PropertyType, property.GetValue(e));
    }
  }

  public static GameEvent ReadEvent(BinaryReader r)
  {
    // Any byte at or past the number of registered events is rejected before it is used as an
    // index.
    var index = r.ReadByte();
    if (index >= events.Count)
    {
      throw new InvalidDataException($"NetSerializer: unknown event {index}.");
    }

    var layout = events[index];
    // Values are read in property order, which is the constructor's parameter order, so args line
    // up by position.
    var args = layout.Properties.Select(p => ReadValue(r, p.PropertyType)).ToArray();
    return (GameEvent)layout.Constructor.Invoke(args);
  }

  public static void WriteValue(BinaryWriter w, Type t, object? v)
  {
    if (t == typeof(float))
    {
      w.Write((float)v!);
    }
    else if (t == typeof(int))
    {
      w.Write((int)v!);
    }
    else if (t == typeof(uint))
    {
      w.Write((uint)v!);
    }
    else if (t == typeof(bool))
    {
      w.Write((bool)v!);
    }
    else if (t == typeof(byte))
    {
      w.Write((byte)v!);
    }
    else if (t == typeof(string))
    {
      WriteString(w, (string?)v);
    }
    else if (t == typeof(NetId))
    {
      w.Write(((NetId)v!).Value);
    }
    else if (t == typeof(float2))
    {
      var val = (float2)v!;
      w.Write(val.X);
      w.Write(val.Y);
    }
    else if (t == typeof(float3))
    {
      var val = (float3)v!;
      w.Write(val.X);
      w.Write(val.Y);
      w.Write(val.Z);
    }
    else if (t == typeof(floatQuat))
    {
      var val = (floatQuat)v!;
      w.Write(val.X);
      w.Write(val.Y);
      w.Write(val.Z);
      w.Write(val.W);
    }
    else if (t.IsEnum)
    {
      // An enum always takes four bytes, whatever its underlying type.
      w.Write(Convert.ToInt32(v));
    }
    else if (t.IsArray)
    {
      if (v is not Array caught)
      {
        // A length of -1 marks a null array, which keeps it apart from a real array of length 0.
        w.Write(-1);
        return;
      }

      w.Write(caught.Length);
      var element = t.GetElementType()!;
      foreach (var item in caught)
      {
        WriteValue(w, element, item);
      }
    }
    else
    {
      throw new NotSupportedException($"NetSerializer: can't write a {t.Name}.");
    }
  }

  public static object? ReadValue(BinaryReader r, Type t)
  {
    if (t == typeof(float))
    {
      return r.ReadSingle();
    }

    if (t == typeof(int))
    {
      return r.ReadInt32();
    }

    if (t == typeof(uint))
    {
      return r.ReadUInt32();
    }

    if (t == typeof(bool))
    {
      return r.ReadBoolean();
    }

    if (t == typeof(byte))
    {
      return r.ReadByte();
    }

    if (t == typeof(string))
    {
      return ReadString(r);
    }

    if (t == typeof(NetId))
    {
      return new NetId(r.ReadUInt32());
    }

    if (t == typeof(float2))
    {
      return new float2(r.ReadSingle(), r.ReadSingle());
    }

    if (t == typeof(float3))
    {
      return new float3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
    }

    if (t == typeof(floatQuat))
    {
      return new floatQuat(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
    }

    if (t.IsEnum)
    {
      return Enum.ToObject(t, r.ReadInt32());
    }

    if (t.IsArray)
    {
      // A negative count reads back as a null array, matching the -1 the writer uses for null.
      var length = r.ReadInt32();
      if (length < 0)
      {
        return null;
      }

      // every element takes at least one byte, so a count beyond what is left can't be real
      if (r.BaseStream.CanSeek && length > r.BaseStream.Length - r.BaseStream.Position)
      {
        throw new InvalidDataException($"NetSerializer: array of {length} runs past the end of the data.");
      }

      var element = t.GetElementType()!;
      // Elements are read first and then copied into an array of the exact element type, so the
      // field receives, for example, a float[] rather than an object[].
      var items = new List<object?>();
      for (var i = 0; i < length; i++)
      {
        items.Add(ReadValue(r, element));
      }

      var array = Array.CreateInstance(element, items.Count);
      for (var i = 0; i < items.Count; i++)
      {
        array.SetValue(items[i], i);
      }

      return array;
    }

    throw new NotSupportedException($"NetSerializer: can't read a {t.Name}.");
  }

  public static void WriteString(BinaryWriter w, string? s)
  {
    // A bool flag comes first, so a null string round-trips as null. Otherwise BinaryWriter's
    // length-prefixed string follows.
    w.Write(s is not null);
    if (s is not null)
    {
      w.Write(s);
    }
  }

  public static string? ReadString(BinaryReader r)
  {
    return r.ReadBoolean() ? r.ReadString() : null;
  }

  /// <summary>
  /// Kind, type and ordered fields, built once and shared by the read, write, copy and describe
  /// paths.
  /// </summary>
  private sealed record ObjectLayout(NetworkedKind Kind, Type Type, FieldInfo[] Fields);

  /// <summary>
  /// Index is the wire byte. Properties are in the constructor's parameter order, which ReadEvent
  /// relies on when it invokes Constructor.
  /// </summary>
  private sealed record EventLayout(byte Index, Type Type, ConstructorInfo Constructor, PropertyInfo[] Properties);
}
