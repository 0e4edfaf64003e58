// Stand-in for the shared base library (not in the commit): a resource dictionary for one theme and group.
using System;
using System.Reflection;
using System.Windows;

namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Represents a resource dictionary that holds the resources of one group of controls for one theme,
	/// loaded from the XAML at <see cref="LocationUri"/>.
	/// </summary>
	public abstract class ThemedResourceDictionary : ResourceDictionary {

		/// <summary>
		/// Initializes a new instance of the <see cref="ThemedResourceDictionary"/> class and loads the XAML at <see cref="LocationUri"/>.
		/// </summary>
		protected ThemedResourceDictionary() {
			Uri locationUri = this.LocationUri;
			if (locationUri != null)
				this.Source = locationUri;
		}

		/// <summary>
		/// Gets the name of the group to which the resource dictionary belongs.
		/// </summary>
		public abstract string Group { get; }

		/// <summary>
		/// Gets the <see cref="Uri"/> to the location of the resource dictionary.
		/// </summary>
		public virtual Uri LocationUri {
			get { return null; }
		}

		/// <summary>
		/// Gets the name of the theme to which a theme-specific dictionary applies.
		/// </summary>
		public virtual string Theme {
			get { return null; }
		}

		/// <summary>
		/// Returns the pack <see cref="Uri"/> of a XAML file compiled into an assembly.
		/// </summary>
		/// <param name="assembly">The assembly that holds the file.</param>
		/// <param name="relativePath">The path of the file within the assembly, e.g. <c>Themes/Classic.xaml</c>.</param>
		/// <returns>The pack <see cref="Uri"/>.</returns>
		public static Uri GetLocationUri(Assembly assembly, string relativePath) {
			if (assembly == null)
				throw new ArgumentNullException(nameof(assembly));
			return new Uri("pack://application:,,,/" + assembly.GetName().Name + ";component/" + relativePath.TrimStart('/'), UriKind.Absolute);
		}
	}
}
