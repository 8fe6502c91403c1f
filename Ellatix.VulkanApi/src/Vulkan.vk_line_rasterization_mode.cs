/*
 * Line rasterization modes 0 to 3. Each has EXT and KHR aliases with the same value, so casting 2
 * gives Bresenham under any of its three names.
 */
namespace Ellatix.VulkanApi;

public enum VkLineRasterizationMode 
{
    Default = 0,
    Rectangular = 1,
    Bresenham = 2,
    RectangularSmooth = 3,
    DefaultEXT = Default,
    RectangularEXT = Rectangular,
    BresenhamEXT = Bresenham,
    RectangularSmoothEXT = RectangularSmooth,
    DefaultKHR = Default,
    RectangularKHR = Rectangular,
    BresenhamKHR = Bresenham,
    RectangularSmoothKHR = RectangularSmooth,
    MaxEnum = 2147483647
}
