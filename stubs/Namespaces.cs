// Stand-in for the shared base library (not in the commit): namespaces the parts import that hold no type they use.
// A namespace of a referenced assembly exists only through a type in it, hence one internal placeholder each.
namespace QuaneniaSoftware.Diagnostics { internal static class NamespaceDoc { } }
namespace QuaneniaSoftware.Shared { internal static class NamespaceDoc { } }
namespace QuaneniaSoftware.Windows.Input { internal static class NamespaceDoc { } }
namespace QuaneniaSoftware.Windows.Threading { internal static class NamespaceDoc { } }
