/*
 * Chroma sample location. The KHR names alias CositedEven and Midpoint.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkChromaLocation
{
  CositedEven = 0,
  Midpoint = 1,
  CositedEvenKHR = CositedEven,
  MidpointKHR = Midpoint,
  MaxEnum = 0x7FFFFFFF
}
