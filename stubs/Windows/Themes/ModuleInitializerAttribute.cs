// Stand-in for the shared base library (not in the commit): lets the ThemeManager start when this library loads
// (.NET Framework 4.8 runs module initializers but does not declare the attribute the compiler looks for).

namespace System.Runtime.CompilerServices {
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute {
	}
}
