// Stand-in for the shared base library (not in the commit): the licence provider of one WPF product assembly.
using System.Reflection;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Provides licenses for the WPF product whose assembly information is <typeparamref name="T"/>.
	/// </summary>
	/// <typeparam name="T">The product's <see cref="QuaneniaSoftware.Products.AssemblyInfo"/> type, with a static <c>Instance</c> property.</typeparam>
	public class WpfStudioLicenseProvider<T> : QuaneniaLicenseProvider where T : AssemblyInfo {

		/// <summary>
		/// Gets the product's assembly information (the static <c>Instance</c> of <typeparamref name="T"/>), or null if it has none.
		/// </summary>
		protected override AssemblyInfo AssemblyInfo {
			get {
				PropertyInfo property = typeof(T).GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
				return (property != null) ? property.GetValue(null, null) as AssemblyInfo : null;
			}
		}
	}
}
