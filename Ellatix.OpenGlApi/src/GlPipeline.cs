/*
 * A mutable wrapper that gives a pipeline id its own type, apart from uint.
 */
namespace Ellatix.OpenGlApi;

public record struct GlPipeline(uint Id);
