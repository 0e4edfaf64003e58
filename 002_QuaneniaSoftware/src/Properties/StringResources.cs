using System.Globalization;
using System.Resources;

namespace QuaneniaSoftware.Properties.Navigation.Wpf.Resources {
	/// <summary>
	/// Gives access to the Navigation string table (StringResources.resx).
	/// </summary>
	internal static class StringResources {
		private static ResourceManager resourceManager;

		/// <summary>
		/// Gets the <see cref="ResourceManager"/> of the string table.
		/// </summary>
		internal static ResourceManager ResourceManager {
			get {
				if (resourceManager == null)
					resourceManager = new ResourceManager("QuaneniaSoftware.Properties.Navigation.Wpf.Resources.StringResources", typeof(StringResources).Assembly);
				return resourceManager;
			}
		}
	}
}
