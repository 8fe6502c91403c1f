/*
 * Contract for mod values that report validity and receive a Mod on data load.
 */
using CommunityToolkit.HighPerformance;

namespace ModLibrary;

public interface IModValue
{
    bool IsValid();
    void OnDataLoad(Mod mod);
}
