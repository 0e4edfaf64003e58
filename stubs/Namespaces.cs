// Stand-in for the shared base library (not in the commit): namespaces the parts import that hold no type they use.
namespace QuaneniaSoftware.Diagnostics { }
namespace QuaneniaSoftware.Shared { }
namespace QuaneniaSoftware.Windows.Input { }
namespace QuaneniaSoftware.Windows.Threading { }
