/*
 * Contract for mod assets exposing a parameterless Link step.
 */
using Ellatix.Logging;

namespace ModLibrary;

public interface IModAssetLinker
{
    void Link();
}
