/*
 * Holds one attribute's location, count, type, scaling behavior, stride and offset as a single
 * value.
 */
namespace Ellatix.OpenGlApi;

public record struct GlAttribute(uint Location, int Count, GlEnum Type, GlScaling Behavior, int Stride, int Offset);
