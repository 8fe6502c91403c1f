/*
 * Describes and accesses a fixed-size byte block of named, typed fields. StdExtBlockLayout holds
 * the stride, the field list with caller-given offsets, a name lookup and a default block of
 * exactly stride bytes. StdExtBlock wraps a byte span of that same length and reads or writes
 * fields by name. Each access finds the field through the layout, checks that the requested kind
 * fits, and slices the field's bytes. Float4 and Color fields can be used in place of each other.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Valdetor.Rendering.Std;

namespace Valdetor.Rendering.Std;

public sealed class StdExtBlockLayout
{
   /// <summary>
   /// Offset is not computed here; it comes from whoever builds the layout, and Size is derived
   /// from Kind.
   /// </summary>
   public readonly record struct Field( string Name, StdExtFieldKind Kind, int Offset ) : IEquatable<Field>
   {
      public string Name { get; init; } = Name;

      public StdExtFieldKind Kind { get; init; } = Kind;

      public int Offset { get; init; } = Offset;

      public int Size => SizeOf( Kind );
   }

   private readonly Field[] fields;

   private readonly byte[] defaultBlock;

   private readonly Dictionary<string, Field> byName;

   public int Stride { get; }

   public IReadOnlyList<Field> Fields => fields;

   public ReadOnlySpan<byte> DefaultBlock => defaultBlock;

   public StdExtBlockLayout( int stride, IEnumerable<Field> fields, ReadOnlySpan<byte> defaultBlock )
   {
      // The default block must match the stride exactly, so it can stand in for any block of this
      // layout.
      if ( defaultBlock.Length != stride )
         throw new ArgumentException( $"default block is {defaultBlock.Length} B, stride is {stride} B", nameof( defaultBlock ) );

      Stride = stride;
      // Copies are taken, so later changes to the caller's sequence or span do not affect the
      // layout.
      this.fields = fields.ToArray();
      this.defaultBlock = defaultBlock.ToArray();
      // ToDictionary throws on two fields with the same name, so every name maps to one field.
      byName = this.fields.ToDictionary( static f => f.Name );
   }

   public bool Has( string name ) => byName.ContainsKey( name );

   public bool TryGet( string name, out Field field ) => byName.TryGetValue( name, out field );

   public Field this[string name]
   {
      get
      {
         if ( !TryGet( name, out var f ) )
            throw new KeyNotFoundException( $"extension block has no field '{name}' (fields: {string.Join( ", ", byName.Keys )})" );

         return f;
      }
   }

   /// <summary>
   /// A Map field is as large as the MapInfo struct.
   /// </summary>
   public static int SizeOf( StdExtFieldKind kind ) => kind switch
   {
      StdExtFieldKind.Float or StdExtFieldKind.Int => 4,
      StdExtFieldKind.Float2 => 8,
      StdExtFieldKind.Float3 => 12,
      StdExtFieldKind.Float4 or StdExtFieldKind.Color => 16,
      StdExtFieldKind.Map => Unsafe.SizeOf<TextureSet.MapInfo>(),
      _ => throw new ArgumentOutOfRangeException( nameof( kind ) ),
   };

   /// <summary>
   /// Float3 takes 12 bytes but aligns to 16, like Float4 and Color.
   /// </summary>
   public static int AlignOf( StdExtFieldKind kind ) => kind switch
   {
      StdExtFieldKind.Float or StdExtFieldKind.Int => 4,
      StdExtFieldKind.Float2 or StdExtFieldKind.Map => 8,
      StdExtFieldKind.Float3 or StdExtFieldKind.Float4 or StdExtFieldKind.Color => 16,
      _ => throw new ArgumentOutOfRangeException( nameof( kind ) ),
   };
}

/// <summary>
/// A ref struct view over caller-owned bytes: writes go straight into the span, and the view cannot
/// outlive the stack frame.
/// </summary>
public readonly ref struct StdExtBlock
{
   private readonly StdExtBlockLayout layout;

   private readonly Span<byte> bytes;

   public StdExtBlockLayout Layout => layout;

   public StdExtBlock( StdExtBlockLayout layout, Span<byte> bytes )
   {
      if ( bytes.Length != layout.Stride )
         throw new ArgumentException( $"block is {bytes.Length} B, layout stride is {layout.Stride} B", nameof( bytes ) );

      this.layout = layout;
      this.bytes = bytes;
   }

   public bool Has( string name ) => Layout.Has( name );

   public float GetFloat( string name ) => Get<float>( name, StdExtFieldKind.Float );

   public void SetFloat( string name, float value ) => Set( name, StdExtFieldKind.Float, value );

   public int GetInt( string name ) => Get<int>( name, StdExtFieldKind.Int );

   public void SetInt( string name, int value ) => Set( name, StdExtFieldKind.Int, value );

   public float2 GetFloat2( string name ) => Get<float2>( name, StdExtFieldKind.Float2 );

   public void SetFloat2( string name, float2 value ) => Set( name, StdExtFieldKind.Float2, value );

   public float3 GetFloat3( string name ) => Get<float3>( name, StdExtFieldKind.Float3 );

   public void SetFloat3( string name, float3 value ) => Set( name, StdExtFieldKind.Float3, value );

   public float4 GetFloat4( string name ) => Get<float4>( name, StdExtFieldKind.Float4 );

   public void SetFloat4( string name, float4 value ) => Set( name, StdExtFieldKind.Float4, value );

   public float4 GetColor( string name ) => Get<float4>( name, StdExtFieldKind.Color );

   public void SetColor( string name, float4 value ) => Set( name, StdExtFieldKind.Color, value );

   public TextureSet.MapInfo GetMap( string name ) => Get<TextureSet.MapInfo>( name, StdExtFieldKind.Map );

   public void SetMap( string name, in TextureSet.MapInfo value ) => Set( name, StdExtFieldKind.Map, value );

   /// <summary>
   /// The kind comes from T; float4 maps to Float4, which still reaches Color fields through
   /// Compatible.
   /// </summary>
   public T Get<T>( string name )
      where T : unmanaged => Get<T>( name, KindOf<T>() );

   public void Set<T>( string name, in T value )
      where T : unmanaged => Set( name, KindOf<T>(), in value );

   private T Get<T>( string name, StdExtFieldKind kind )
      where T : unmanaged => MemoryMarshal.Read<T>( Slot( name, kind ) );

   private void Set<T>( string name, StdExtFieldKind kind, in T value )
      where T : unmanaged => MemoryMarshal.Write( Slot( name, kind ), in value );

   /// <summary>
   /// Throws KeyNotFoundException for an unknown name and InvalidOperationException for a kind
   /// mismatch.
   /// </summary>
   private Span<byte> Slot( string name, StdExtFieldKind kind )
   {
      var f = Layout[name];

      if ( !Compatible( f.Kind, kind ) )
         throw new InvalidOperationException( $"extension field '{name}' is {f.Kind}, not {kind}." );

      // For a Float3 field at offset 32 this covers bytes 32 to 43, and Slice throws if the field
      // would run past the block.
      return bytes.Slice( f.Offset, f.Size );
   }

   /// <summary>
   /// The &amp;&amp; pair binds tighter than ||, so the check is either the same kind or both being
   /// four-float kinds.
   /// </summary>
   private static bool Compatible( StdExtFieldKind field, StdExtFieldKind access ) => field == access || IsVec4( field ) && IsVec4( access );

   private static bool IsVec4( StdExtFieldKind kind ) => kind is StdExtFieldKind.Float4 or StdExtFieldKind.Color;

   /// <summary>
   /// Never yields Color, and any type not listed throws ArgumentException.
   /// </summary>
   private static StdExtFieldKind KindOf<T>()
      where T : unmanaged
   {
      if ( typeof( T ) == typeof( float ) )
         return StdExtFieldKind.Float;

      if ( typeof( T ) == typeof( int ) )
         return StdExtFieldKind.Int;

      if ( typeof( T ) == typeof( float2 ) )
         return StdExtFieldKind.Float2;

      if ( typeof( T ) == typeof( float3 ) )
         return StdExtFieldKind.Float3;

      if ( typeof( T ) == typeof( float4 ) )
         return StdExtFieldKind.Float4;

      if ( typeof( T ) == typeof( TextureSet.MapInfo ) )
         return StdExtFieldKind.Map;

      throw new ArgumentException( typeof( T ).Name + " is not an extension field type." );
   }
}
