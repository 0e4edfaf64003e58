// Stand-in for the shared base library (not in the commit): the base of each product's licence token.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Holds the license of a product for one owner (a control).
	/// </summary>
	public abstract class QuaneniaLicenseToken : IDisposable {
		private object owner;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuaneniaLicenseToken"/> class.
		/// </summary>
		/// <param name="owner">The owner of the license, or null.</param>
		protected QuaneniaLicenseToken(object owner) {
			this.owner = owner;
		}

		/// <summary>
		/// Gets the license; set by the product's token once validated.
		/// </summary>
		public QuaneniaLicense License { get; protected set; }

		/// <summary>
		/// Gets whether the license is valid.
		/// </summary>
		public bool IsValid {
			get { return (this.License != null) && this.License.IsValid; }
		}

		/// <summary>
		/// Gets whether the product is not subject to licensing; false for every product.
		/// </summary>
		public bool IsUnlicensedProduct {
			get { return false; }
		}

		/// <summary>
		/// Shows the product and license information.
		/// </summary>
		public void ShowAboutWindow() {
			AssemblyInfo info = (this.License != null) ? this.License.AssemblyInfo : null;
			Assembly assembly = (info != null) ? info.GetType().Assembly : this.GetType().Assembly;
			AssemblyName name = assembly.GetName();
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));

			StringBuilder text = new StringBuilder();
			text.AppendLine(((product != null) && !string.IsNullOrEmpty(product.Product)) ? product.Product : name.Name);
			text.AppendLine(string.Format(CultureInfo.CurrentCulture, "Assembly: {0}, version {1}", name.Name, name.Version));
			if (info != null)
				text.AppendLine(string.Format(CultureInfo.CurrentCulture, "Product id: {0} ({1}, {2})", info.ProductId, info.Platform, info.LicenseType));
			if ((copyright != null) && !string.IsNullOrEmpty(copyright.Copyright))
				text.AppendLine(copyright.Copyright);
			text.AppendLine();
			text.Append(this.IsValid ? "License: valid." : "License: not valid (unregistered).");

			string caption = "About " + name.Name;
			DependencyObject element = owner as DependencyObject;
			Window window = (element != null) ? Window.GetWindow(element) : null;
			if (window != null)
				MessageBox.Show(window, text.ToString(), caption, MessageBoxButton.OK, MessageBoxImage.Information);
			else
				MessageBox.Show(text.ToString(), caption, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		/// <summary>
		/// Releases the license.
		/// </summary>
		public void Dispose() {
			if (this.License != null) {
				this.License.Dispose();
				this.License = null;
			}
		}
	}
}
