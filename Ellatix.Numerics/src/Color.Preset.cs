using System.Runtime.InteropServices;

namespace Ellatix.Numerics;

/// <summary>
/// Methods for representing colors.
/// </summary>
public static partial class Color
{
    /// <summary>
    /// Represents a preset color, which can be hard-code specified.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public readonly partial struct Preset
    {
        /// <summary>
        /// Constructs the color from the pre-normalized <paramref name="color"/>.
        /// </summary>
        /// <param name="color">Color within [0, 1] range.</param>
        public Preset(float4 color)
        {
            // Every field of the struct must be assigned before the constructor ends. These are
            // cleared first so that, if the explicit offsets make fields share storage, the later
            // writes below are the ones that remain.
            AsFloat3 = default;
            AsUShort3 = default;
            AsByte3 = default;

            // This must be set before the packing below, which reads from it.
            AsFloat4 = color;

            // The packed forms are derived from the same float value, so the 16-bit and 8-bit
            // views stay consistent with AsFloat4. The input is expected to lie in [0, 1].
            AsUShort4 = ushort4.Pack(in AsFloat4, Pack.Float.Normalize);
            AsByte4 = byte4.Pack(in AsFloat4, Pack.Float.Normalize);
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into compressed <see cref="byte3"/>, sRGB encoded.
        /// </summary>
        public static implicit operator byte3(in Preset preset)
        {
            return preset.AsByte3;
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into compressed <see cref="byte4"/>, sRGB encoded.
        /// </summary>
        public static implicit operator byte4(in Preset preset)
        {
            return preset.AsByte4;
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into compressed <see cref="ushort3"/>.
        /// </summary>
        public static implicit operator ushort3(in Preset preset)
        {
            return preset.AsUShort3;
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into compressed <see cref="ushort4"/>.
        /// </summary>
        public static implicit operator ushort4(in Preset preset)
        {
            return preset.AsUShort4;
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into <see cref="float3"/>.
        /// </summary>
        public static implicit operator float3(in Preset preset)
        {
            return preset.AsFloat3;
        }

        /// <summary>
        /// Implicitly converts the <see cref="Preset"/> into <see cref="float4"/>.
        /// </summary>
        public static implicit operator float4(in Preset preset)
        {
            return preset.AsFloat4;
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded color.</param>
        public static implicit operator Preset(in float4 vector)
        {
            return new(vector);
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded floating-point color between [0, 1] range.</param>
        public static implicit operator Preset(in float3 vector)
        {
            // A three-component colour becomes opaque, with alpha set to 1.
            return new(new float4(vector, 1.0f));
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded sRGB color.</param>
        public static implicit operator Preset(in byte3 vector)
        {
            // The byte4 result passes through the byte4 conversion below. An alpha of 255 keeps
            // the colour opaque, matching the float3 path.
            return new byte4(vector, 255);
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded sRGB color.</param>
        public static implicit operator Preset(in byte4 vector)
        {
            // The bytes are normalised to floats first, so every stored form is rebuilt from one
            // float4.
            return new(float4.Unpack(in vector, Unpack.Float.Normalize));
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded color between [0, 65535] range.</param>
        public static implicit operator Preset(in ushort3 vector)
        {
            // The ushort4 result passes through the ushort4 conversion below. An alpha of 65535 is
            // the opaque maximum.
            return new ushort4(vector, 65535);
        }

        /// <summary>
        /// Implicitly converts the <paramref name="vector"/> into <see cref="Preset"/>.
        /// </summary>
        /// <param name="vector">The encoded color between [0, 65535] range.</param>
        public static implicit operator Preset(in ushort4 vector)
        {
            return new(float4.Unpack(in vector, Unpack.Float.Normalize));
        }
    }
}
