/*
 * Reference to a SoundAsset, resolved through AssetReference.
 */
namespace ModLibrary.Valdetor;

public class SoundReference : AssetReference<SoundAsset>;
