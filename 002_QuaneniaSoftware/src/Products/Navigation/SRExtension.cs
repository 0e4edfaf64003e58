using System;
using System.Windows.Markup;

namespace QuaneniaSoftware.Products.Navigation {
	/// <summary>
	/// Provides a localized string from <see cref="SR"/> to XAML, e.g. <c>{nav:SR UINavigationBarOptionsWindowOkButtonText}</c>.
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public sealed class SRExtension : MarkupExtension {

		/// <summary>
		/// Initializes a new instance of the <see cref="SRExtension"/> class.
		/// </summary>
		public SRExtension() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SRExtension"/> class.
		/// </summary>
		/// <param name="name">The name of the string.</param>
		public SRExtension(SRName name) {
			this.Name = name;
		}

		/// <summary>
		/// Gets or sets the name of the string.
		/// </summary>
		[ConstructorArgument("name")]
		public SRName Name { get; set; }

		/// <summary>
		/// Returns the localized string.
		/// </summary>
		/// <param name="serviceProvider">The service provider.</param>
		/// <returns>The localized string.</returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return SR.GetString(this.Name);
		}
	}
}
