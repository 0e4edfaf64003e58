using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Text;
using System.Windows;
using QuaneniaSoftware.Properties.Navigation.Wpf.Resources;

namespace QuaneniaSoftware.Products.Navigation {
	/// <summary>
	/// Provides string localization support for the namespace.
	/// </summary>
	public sealed class SR : SRBase {
		private static volatile SR instance = null;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SR"/> class.
		/// </summary>
		private SR() : base() {
		}

		/// <summary>
		/// Gets the single instance of the <see cref="SR"/> class.
		/// </summary>
		private static SR Instance {
			get {
				if (instance == null)
					instance = new SR();
				return instance;
			}
		}

		/// <summary>
		/// Removes all custom strings.
		/// </summary>
		public static void ClearCustomStrings() {
			Instance.ClearCustomStringsCore();
		}

		/// <summary>
		/// Returns whether a custom string by the given name exists in the custom strings dictionary.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <returns>true if the string is found; otherwiser false.</returns>
		public static bool ContainsCustomString(string name) {
			return Instance.ContainsCustomStringCore(name);
		}

		/// <summary>
		/// Returns a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <returns>The string, or null if not found.</returns>
		public static string GetCustomString(string name) {
			return Instance.GetCustomStringCore(name);
		}

		/// <summary>
		/// Returns a localized string by the given name.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <returns>The localized string.</returns>
		public static string GetString(string name) {
			return Instance.GetStringCore(name, null);
		}

		/// <summary>
		/// Returns a localized string by the given name.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <returns>The localized string.</returns>
		public static string GetString(SRName name) {
			return SR.GetString(name.ToString());
		}

		/// <summary>
		/// Returns a localized string by the given name, replacing it's content with the string resources.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <param name="args">An array of format arguments to replace in the string.</param>
		/// <returns>The localized string.</returns>
		public static string GetString(string name, params object[] args) {
			return Instance.GetStringCore(name, args);
		}

		/// <summary>
		/// Returns a localized string by the given name, replacing it's content with the string resources.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		/// <param name="args">An array of format arguments to replace in the string.</param>
		/// <returns>The localized string.</returns>
		public static string GetString(SRName name, params object[] args) {
			return SR.GetString(name.ToString(), args);
		}

		/// <summary>
		/// Removes a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string to find.</param>
		public static void RemoveCustomString(string name) {
			Instance.RemoveCustomStringCore(name);
		}

		/// <summary>
		/// Gets the underlying <see cref="ResourceManager"/>.
		/// </summary>
		public override ResourceManager ResourceManager {
			get {
				return global::QuaneniaSoftware.Properties.Navigation.Wpf.Resources.StringResources.ResourceManager;
			}
		}

		/// <summary>
		/// Sets or adds a custom string by the given name.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		/// <param name="value">The value of the string.</param>
		public static void SetCustomString(string name, string value) {
			Instance.SetCustomStringCore(name, value);
		}
	}
}
