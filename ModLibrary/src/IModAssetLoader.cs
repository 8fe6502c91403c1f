/*
 * Contract for asset loaders with a settable Id and a LoadAsset step.
 */
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace ModLibrary;

public interface IModAssetLoader
{
    string Id { get; set; }

    void LoadAsset();
}
