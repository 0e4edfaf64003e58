// Stand-in for the shared base library (not in the commit): the base of each product's string resource lookup.
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Provides string lookup for a product: custom strings first, then the product's resources.
	/// </summary>
	public abstract class SRBase {
		private readonly Dictionary<string, string> customStrings = new Dictionary<string, string>();

		/// <summary>
		/// Initializes a new instance of the <see cref="SRBase"/> class.
		/// </summary>
		protected SRBase() {
		}

		/// <summary>
		/// Gets the <see cref="ResourceManager"/> that holds the product's strings.
		/// </summary>
		public abstract ResourceManager ResourceManager { get; }

		/// <summary>
		/// Removes all custom strings.
		/// </summary>
		protected void ClearCustomStringsCore() {
			lock (customStrings)
				customStrings.Clear();
		}

		/// <summary>
		/// Returns whether a custom string by the given name exists.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns>true if the string is found; otherwise false.</returns>
		protected bool ContainsCustomStringCore(string name) {
			lock (customStrings)
				return customStrings.ContainsKey(name);
		}

		/// <summary>
		/// Returns a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <returns>The string, or null if not found.</returns>
		protected string GetCustomStringCore(string name) {
			string value;
			lock (customStrings) {
				if (customStrings.TryGetValue(name, out value))
					return value;
			}
			return null;
		}

		/// <summary>
		/// Returns the string by the given name: the custom string if set, else the resource string, else the name itself;
		/// formatted with the arguments when there are any.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="args">The format arguments, or null.</param>
		/// <returns>The string.</returns>
		protected string GetStringCore(string name, object[] args) {
			string text = this.GetCustomStringCore(name);
			if (text == null) {
				try {
					ResourceManager resourceManager = this.ResourceManager;
					if (resourceManager != null)
						text = resourceManager.GetString(name, CultureInfo.CurrentUICulture);
				}
				catch (MissingManifestResourceException) {
				}
				catch (MissingSatelliteAssemblyException) {
				}
				if (text == null)
					text = name;
			}
			if ((args != null) && (args.Length > 0))
				text = string.Format(CultureInfo.CurrentCulture, text, args);
			return text;
		}

		/// <summary>
		/// Removes a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		protected void RemoveCustomStringCore(string name) {
			lock (customStrings)
				customStrings.Remove(name);
		}

		/// <summary>
		/// Sets or adds a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="value">The value of the string.</param>
		protected void SetCustomStringCore(string name, string value) {
			lock (customStrings)
				customStrings[name] = value;
		}
	}
}
