// Namespaces that other parts import but take nothing from. One empty type each keeps those
// using directives valid.

namespace Ellatix.Extensions.Bcl { public static class NamespaceAnchor { } }
namespace Ellatix.Dev { public static class NamespaceAnchor { } }
namespace Ellatix.Dev.StrongPaths { public static class NamespaceAnchor { } }
namespace Ellatix.Dev.Resources { public static class NamespaceAnchor { } }
namespace Ellatix.Core { public static class NamespaceAnchor { } }
namespace Ellatix.Core.Memory { public static class NamespaceAnchor { } }
namespace Ellatix.ByteSizes { public static class NamespaceAnchor { } }
namespace Ellatix.Text { public static class NamespaceAnchor { } }
namespace Ellatix.IO { public static class NamespaceAnchor { } }
namespace Ellatix.Buffers { public static class BinaryWriterExtensions { } }
namespace Ellatix.CSharp { public static class NamespaceAnchor { } }
namespace Ellatix.Internal { public static class NamespaceAnchor { } }
namespace Ellatix.Pointers.Allocation { public static class NamespaceAnchor { } }
namespace Ellatix.Native.LibraryLoading { public static class NamespaceAnchor { } }
namespace Ellatix.Assets.Loading { public static class NamespaceAnchor { } }
namespace Ellatix.CppInterop { public static class NamespaceAnchor { } }
namespace Ellatix { public static class Lib { } }
