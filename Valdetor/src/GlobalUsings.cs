// Names the engine's files use without importing them.
global using Ellatix;
global using Ellatix.Numerics;
global using Ellatix.Memory;
global using Ellatix.Logging;
global using Ellatix.Pointers;
global using Ellatix.Strings;
global using Ellatix.VulkanApi;
global using Ellatix.VulkanApi.Abstractions;
global using Ellatix.ImGuiApi;
global using Valdetor;
global using System.Runtime.CompilerServices;
global using System.Runtime.InteropServices;
global using Ellatix.Configuration;
global using Ellatix.Pointers.Extensions;
