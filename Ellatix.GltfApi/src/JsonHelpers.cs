/*
 * Lets System.Text.Json read and write the Ellatix vector, quaternion and matrix types as
 * fixed-length JSON number arrays. Each converter's Read calls ReadNumbers, which checks the array
 * and its exact length, then builds the value from the numbers. Each Write lays out the components
 * and hands them to WriteNumbers. StringFormatAttribute only carries a format name for other code
 * to read.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Ellatix.Numerics;

namespace Ellatix.GltfApi;

/// <summary>
/// JSON converters for the numeric property types of the glTF classes. glTF writes vectors,
/// quaternions and matrices as plain number arrays; a matrix is 16 numbers in column-major order,
/// which fills M11..M44 one after another (translation in M41..M43).
/// </summary>
public static class JsonHelpers
{
    /// <summary>
    /// Expects the reader on the StartArray token and leaves it on the matching EndArray, which is
    /// where a converter's Read must stop. With count 3, [1,2] fails with "got 2" and [1,2,3,4]
    /// fails on the fourth number. A non-number element makes GetSingle throw
    /// InvalidOperationException.
    /// </summary>
    private static float[] ReadNumbers(ref Utf8JsonReader reader, int count)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            throw new JsonException("Expected a number array.");

        var numbers = new float[count];
        int index = 0;
        // Read() returning false at the end of the input also stops the loop; the length check
        // below then reports the short count.
        while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
        {
            if (index >= count)
                throw new JsonException($"Expected {count} numbers.");
            numbers[index++] = reader.GetSingle();
        }

        if (index != count)
            throw new JsonException($"Expected {count} numbers, got {index}.");
        return numbers;
    }

    private static void WriteNumbers(Utf8JsonWriter writer, ReadOnlySpan<float> numbers)
    {
        writer.WriteStartArray();
        foreach (float number in numbers)
            writer.WriteNumberValue(number);
        writer.WriteEndArray();
    }

    public sealed class Float3JsonConverter : JsonConverter<float3>
    {
        public override float3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            float[] n = ReadNumbers(ref reader, 3);
            return new float3(n[0], n[1], n[2]);
        }

        public override void Write(Utf8JsonWriter writer, float3 value, JsonSerializerOptions options)
            => WriteNumbers(writer, [value.X, value.Y, value.Z]);
    }

    public sealed class Float4JsonConverter : JsonConverter<float4>
    {
        public override float4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            float[] n = ReadNumbers(ref reader, 4);
            return new float4(n[0], n[1], n[2], n[3]);
        }

        public override void Write(Utf8JsonWriter writer, float4 value, JsonSerializerOptions options)
            => WriteNumbers(writer, [value.X, value.Y, value.Z, value.W]);
    }

    public sealed class FloatQuatJsonConverter : JsonConverter<floatQuat>
    {
        public override floatQuat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            float[] n = ReadNumbers(ref reader, 4);
            return new floatQuat(n[0], n[1], n[2], n[3]);
        }

        public override void Write(Utf8JsonWriter writer, floatQuat value, JsonSerializerOptions options)
            => WriteNumbers(writer, [value.X, value.Y, value.Z, value.W]);
    }

    public sealed class Float4X4JsonConverter : JsonConverter<float4x4>
    {
        public override float4x4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => new float4x4(ReadNumbers(ref reader, 16));

        public override void Write(Utf8JsonWriter writer, float4x4 value, JsonSerializerOptions options)
        {
            // The stack buffer avoids a heap array. Index i is written from value[i / 4, i % 4],
            // so i = 13 reads [3, 1]; by the class summary, indices 12..14 carry the translation.
            Span<float> n = stackalloc float[16];
            for (int i = 0; i < 16; i++)
                n[i] = value[i / 4, i % 4];
            WriteNumbers(writer, n);
        }
    }
}

/// <summary>
/// The string format of a property's value (for example "uri"), as the glTF schema names it.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class StringFormatAttribute(string format) : Attribute
{
    /// <summary>
    /// Holds the constructor argument unchanged, for example "uri".
    /// </summary>
    public string Format { get; } = format;
}
