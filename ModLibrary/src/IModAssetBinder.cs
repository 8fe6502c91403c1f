/*
 * Contract for mod assets that bind using a given StagingPool.
 */
using Ellatix.Logging;
using Ellatix.VulkanApi.Abstractions;

namespace ModLibrary;

public interface IModAssetBinder
{
    void Bind(StagingPool stagingPool);
}
