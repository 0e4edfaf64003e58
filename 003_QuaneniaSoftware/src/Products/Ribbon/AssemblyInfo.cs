namespace QuaneniaSoftware.Products.Ribbon {
	using System;
	using System.Windows.Controls;

	/// <summary>
	/// Defines various information about QuaneniaSoftware.Ribbon.Wpf.dll.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {
		static AssemblyInfo assemblyInfo = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		private AssemblyInfo() : base() {}

		/// <summary>
		/// Gets the list of components contained within the assembly.
		/// </summary>
		/// <value>The list of components contained within the assembly.</value>
		public override Type[] Components { 
			get {
				return new System.Type[] {
					typeof(QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon)
				};
			}
		}

		/// <summary>
		/// Returns the product image matching the specified identifier.
		/// </summary>
		/// <param name="image">The resource string.</param>
		/// <returns>An <see cref="Image"/> instance.</returns>
		public Image GetImage(ImageResource image) {
			return GetImage(image.ToString());
		}

		/// <summary>
		/// Gets the <see cref="QuaneniaSoftware.Products.Ribbon.AssemblyInfo"/> instance.
		/// </summary>
		/// <value>The <see cref="QuaneniaSoftware.Products.Ribbon.AssemblyInfo"/> instance.</value>
		public static AssemblyInfo Instance {
			get {
				if (assemblyInfo == null) assemblyInfo = new AssemblyInfo();
				return assemblyInfo;
			}
		}

		/// <summary>
		/// Gets the image that is used to represent the product in the license registration form.
		/// </summary>
		/// <value>The image that is used to represent the product in the license registration form.</value>
		public override Image LicenseFormProductLogo { get { return GetImage(ImageResource.LicenseFormProductLogo); } }

		/// <summary>
		/// Gets the type of license applied to the assembly.
		/// </summary>
		/// <value>One of the <see cref="AssemblyLicenseType"/> values.</value>
		public override AssemblyLicenseType LicenseType { get { return AssemblyLicenseType.Development; } }

		/// <summary>
		/// Gets the platform that the assembly is optimized to work on.
		/// </summary>
		/// <value>One of the <see cref="AssemblyPlatform"/> values.</value>
		public override AssemblyPlatform Platform { get { return AssemblyPlatform.Wpf; } }

		/// <summary>
		/// Gets the code for the product.
		/// </summary>
		/// <value>The code for the product.</value>
		public sealed override string ProductCode { get { return ""; } }

		/// <summary>
		/// Gets the integer identifier for the product.
		/// </summary>
		/// <value>The integer identifier for the product (the commit holds none for the Ribbon).</value>
		public sealed override int ProductId { get { return 0; } }

	} // Class

} // Namespace
