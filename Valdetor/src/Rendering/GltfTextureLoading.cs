/*
 * Turns the images listed in a loaded glTF model into TextureAssets, in image order. Each image is
 * resolved from one of three sources, checked in this order: a base64 data URI decoded in memory,
 * a URI naming a file, or a buffer view whose bytes are passed to the decoder by pointer. The
 * GltfLoader supplies both the parsed model and its file path, which anchors relative URIs and
 * binary buffer loading. Buffer-view images with an unsupported MIME type are logged and skipped,
 * so the result can be shorter than the image list and its indices need not match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using glTFLoader;
using glTFLoader.Schema;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.Logging;

namespace Valdetor.Rendering;

/// <summary>
/// Builds one TextureAsset per glTF image, resolving each from a data URI, a file next to the model
/// or an embedded buffer view.
/// </summary>
public class GltfTextureLoading
{
	readonly GltfLoader loader;

	public GltfTextureLoading(GltfLoader _loader)
	{
		loader = _loader;
	}
	
	public unsafe TextureAsset[] LoadTextures()
	{
		List<TextureAsset> textures = new();

		string dir = Path.GetDirectoryName(loader.GetFilePath())!;
		
		// A model without images yields an empty array, never null.
		if (loader.modelGltf.Images == null || loader.modelGltf.Images.Length == 0)
			return Array.Empty<TextureAsset>();
		
		for (int nImage = 0; nImage < loader.modelGltf.Images.Length; nImage++)
		{
			var image = loader.modelGltf.Images[nImage];
			
			// Unnamed images are named by index, so the third image with no name becomes
			// "Image_2".
			string name = string.IsNullOrWhiteSpace(image.Name) ? $"Image_{nImage}" : image.Name;

			if (image.Uri?.StartsWith("data:", StringComparison.Ordinal) == true)
			{
				// An embedded "data:image/png;base64,<data>" URI: its MIME type picks the decoder.
				byte[] imageData = Convert.FromBase64String(image.Uri[(image.Uri.IndexOf(',') + 1)..]);
				// Pinning keeps the array from moving while the decoder reads it through the raw
				// pointer; the pin ends with this statement.
				fixed (byte* imageDataPtr = imageData)
					textures.Add(new TextureAsset(name).LoadFromMemory((Ptr)imageDataPtr, imageData.Length, image.Uri[5..image.Uri.IndexOf(';')]));
			}
			else if (!string.IsNullOrWhiteSpace(image.Uri))
			{
				// URIs are percent-decoded, and relative ones resolved against the model file's
				// directory, so "tex/a%20b.png" beside "/m/model.gltf" becomes "/m/tex/a b.png".
				string path = Uri.UnescapeDataString(image.Uri);
				string uri = Path.IsPathRooted(path) ? path : Path.Combine(dir, path);
				if (!File.Exists(uri))
					throw new FileNotFoundException($"Texture file '{uri}' not found");
				
				textures.Add(new TextureAsset(name).LoadFromFile(uri));
			} 
			else if (image.BufferView != null)
			{
				// The index comes straight from the image, and BufferViews is expected to be
				// present whenever an image refers to one.
				var view = loader.modelGltf.BufferViews![image.BufferView.Value];
				// The whole buffer the view belongs to is loaded; the view then selects a slice of
				// it.
				byte[] imageData = glTFLoader.Interface.LoadBinaryBuffer(loader.modelGltf, view.Buffer, loader.GetFilePath());
				// The sum is taken in long so a large offset plus length cannot wrap; offset 100
				// and length 50 need a buffer of at least 150 bytes.
				if (view.ByteOffset < 0 || view.ByteLength < 0 || (long)view.ByteOffset + view.ByteLength > imageData.Length)
					throw new InvalidDataException($"Buffer view {image.BufferView.Value} of image '{name}' lies outside its buffer ({imageData.Length} bytes)");
				// The pointer starts at the view's first byte, so the decoder sees only ByteLength
				// bytes of this image.
				fixed (byte* imageDataPtr = &imageData[view.ByteOffset])
				{
					try
					{
						// Only JPEG and PNG are accepted, and the extension is passed to the
						// decoder as a format hint.
						var ext = image.MimeType switch
						{
							Image.MimeTypeEnum.image_jpeg => ".jpg",
							Image.MimeTypeEnum.image_png => ".png",
							_ => throw new NotSupportedException($"Unsupported image MIME type: {image.MimeType}")
						};

						TextureAsset tex = new TextureAsset(name).LoadFromMemory((Ptr)imageDataPtr, view.ByteLength, ext);

						textures.Add(tex);
					}
					catch (NotSupportedException ex)
					{
						// The image is skipped and later images still load; exceptions of other
						// types propagate out of the method.
						App.Log.Error($"Image '{name}' in {loader.GetFilePath()} is not supported: {ex.Message}");
					}
				}
			}
			else
				throw new NotSupportedException("Unsupported glTF image source");
		}

		return textures.ToArray();
	}
}
