using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A handle to an OpenAL filter, which can be applied to sources or auxiliary effect slots to shape the audio. Only one filter can be applied at a time.
/// </summary>
public readonly struct AlFilter : INullable
{
    /// <summary>
    /// The name of the object. 
    /// </summary>
    public readonly uint Name = 0;

    /// <summary>
    /// </summary>
    /// <param name="name"></param>
    public AlFilter(uint name)
    {
        Name = name;
    }

    /// <inheritdoc/>
    public static AlFilter Null => default;

    /// <inheritdoc/>
    public bool IsNull() => Name == 0;

    /// <summary>
    /// Deletes the filter object. If the filter is currently applied to a source, the source will have no filter when this call returns.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteFilters".
    /// </remarks>
    public unsafe void Delete()
    {
        var filter = Name;
        // DeleteFilters takes an array pointer, so the single name is copied into a local first.
        Al.PInvoke.DeleteFilters(1, &filter);
    }

    /// <summary>
    /// Determines if an object name is a valid filter. Ideally used after an attempt to create an object has failed to determine if the problem is caused by name being an object that is already in use or by some other error.
    /// </summary>
    /// <returns>
    /// Returns AL_TRUE if name is an effect, or AL_FALSE if not. Also returns the error AL_INVALID_NAME if name is not a valid name or has been deleted.
    /// </returns>
    /// <remarks>
    /// Implements "alIsFilter".
    /// </remarks>
    public bool IsValid()
    {
        return Al.PInvoke.IsFilter(Name);
    }

    /// <summary>
    /// The filter type.
    /// </summary>
    public AlFilterType Type => (AlFilterType)Al.GetFilteri(Name, AlFilterInteger.FilterType);
}
