using System.Resources;

namespace QuaneniaSoftware.Properties.Ribbon.Wpf.Resources {
	/// <summary>
	/// Gives access to the Ribbon string table (StringResources.resx).
	/// </summary>
	internal static class StringResources {
		private static ResourceManager resourceManager;

		/// <summary>
		/// Gets the <see cref="ResourceManager"/> of the string table.
		/// </summary>
		internal static ResourceManager ResourceManager {
			get {
				if (resourceManager == null)
					resourceManager = new ResourceManager("QuaneniaSoftware.Properties.Ribbon.Wpf.Resources.StringResources", typeof(StringResources).Assembly);
				return resourceManager;
			}
		}
	}
}
