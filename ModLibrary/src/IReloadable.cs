/*
 * Lets an asset take its state from a freshly loaded copy, using the staging pool from the
 * context. It can also list its dependencies, which is empty by default.
 */
using Ellatix.VulkanApi.Abstractions;

namespace ModLibrary;


public interface IReloadable
{
    void ReloadFrom(ModAsset fresh, ReloadContext ctx);

    IEnumerable<ModAsset> GetDependencies() => [];
}

public readonly struct ReloadContext(StagingPool stagingPool)
{
    public readonly StagingPool StagingPool = stagingPool;
}
