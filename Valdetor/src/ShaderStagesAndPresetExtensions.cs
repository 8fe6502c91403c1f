/*
 * Builds pipeline shader stages from shader files and adjusts rasterization presets. Each path
 * goes through ShaderModuleUtils.FromFile, which yields the module and its stage, and then through
 * Presets.ShaderStage.Make. The results are passed, in path order, to the ShaderStages
 * constructor. The preset methods copy the stored create info, change one field and wrap it in a
 * new PtrOwner, so they can be chained.
 */
using System;
using Ellatix.Memory;
using Ellatix.ShaderCApi;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

namespace Valdetor;

public static class ShaderStagesExtensions
{
  static VkPipelineShaderStageCreateInfo CreateShaderStage(this DeviceEx inDevice, string inFilePath, CompileOptions? customCompileOptions=null)
  {
    var shaderModule = ShaderModuleUtils.FromFile(inDevice, inFilePath, out var shaderStage, customCompileOptions);
    return Presets.ShaderStage.Make(shaderStage, shaderModule);
  }

  public static ShaderStages CreateShaderStages(this DeviceEx device, Span<string> inPaths, CompileOptions? customCompileOptions=null, VkAllocator? allocator=null)
  {
    // The array is allocated on the stack with one slot per path, so it only lives for the
    // duration of this call.
    Span<VkPipelineShaderStageCreateInfo> stages = stackalloc VkPipelineShaderStageCreateInfo[inPaths.Length];
    for (int i=0; i<inPaths.Length; i++)
      stages[i] = CreateShaderStage(device, inPaths[i], customCompileOptions);
    return new ShaderStages(device, stages, allocator);
  }

  public static ShaderStages CreateShaderStages(this DeviceEx device, params string[] inPaths)
    => CreateShaderStages(device, inPaths.AsSpan());
}

public static class PresetExtensions
{
  /// <summary>
  /// The change is made to a local copy of the struct, and only the new owner holds it.
  /// </summary>
  public static PtrOwner<VkPipelineRasterizationStateCreateInfo> CW(this PtrOwner<VkPipelineRasterizationStateCreateInfo> rstInfo)
  {
    var value = rstInfo.Value;
    value.FrontFace = VkFrontFace.Clockwise;
    return new PtrOwner<VkPipelineRasterizationStateCreateInfo>(value);
  }

  public static PtrOwner<VkPipelineRasterizationStateCreateInfo> CCW(this PtrOwner<VkPipelineRasterizationStateCreateInfo> rstInfo)
  {
    var value = rstInfo.Value;
    value.FrontFace = VkFrontFace.CounterClockwise;
    return new PtrOwner<VkPipelineRasterizationStateCreateInfo>(value);
  }

  public static PtrOwner<VkPipelineRasterizationStateCreateInfo> Cull(this PtrOwner<VkPipelineRasterizationStateCreateInfo> rstInfo, VkCullModeFlags cullMode)
  {
    var value = rstInfo.Value;
    value.CullMode = cullMode;
    return new PtrOwner<VkPipelineRasterizationStateCreateInfo>(value);
  }
}
