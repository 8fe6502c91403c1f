/*
 * Reference to a SoundFileAsset; all of its resolution comes from AssetReference.
 */
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

public class SoundFileReference : AssetReference<SoundFileAsset>;
