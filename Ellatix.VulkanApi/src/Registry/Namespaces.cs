// Namespaces the generated files import; they hold nothing of their own.
namespace Ellatix.VulkanApi.Abstractions { }
namespace Ellatix.VulkanApi.Enums { }
namespace Ellatix.VulkanApi.Structs { }
namespace Ellatix.VulkanApi.Interop { }
namespace Ellatix.VulkanApi.Funcptrs { }
namespace Ellatix.VulkanApi.AutoGen { }
namespace Ellatix.VulkanApi.Extensions { }
namespace Ellatix.Vulkan { }
