namespace Ellatix.Memory;

/// <summary>
/// Marks a type that serves allocations for the whole process.
/// </summary>
public interface IGlobalAllocator
{
}
