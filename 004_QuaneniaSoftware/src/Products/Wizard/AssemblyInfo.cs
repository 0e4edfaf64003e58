using QuaneniaSoftware.Products;

namespace QuaneniaSoftware.Products.Wizard
{
	/// <summary>
	/// Contains product assembly information.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo
	{
		private static QuaneniaSoftware.Products.Wizard.AssemblyInfo instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		AssemblyInfo()
		{
		}

		/// <summary>
		/// Obtains the current instance of the object.
		/// </summary>
		/// <value>
		/// The current instance of the object.
		/// </value>
		public static AssemblyInfo Instance
		{
			get
			{
				if (instance == null)
					instance = new AssemblyInfo();
				return instance;
			}
		}

		/// <summary>
		/// Gets the license type of the assembly.
		/// </summary>
		/// <value>The license type of the assembly.</value>
		public override AssemblyLicenseType LicenseType
		{
			get { return AssemblyLicenseType.Development; }
		}

		/// <summary>
		/// Gets the platform of the assembly.
		/// </summary>
		/// <value>The platform of the assembly.</value>
		public override AssemblyPlatform Platform
		{
			get { return AssemblyPlatform.Wpf30; }
		}

		/// <summary>
		/// Gets the product code of the assembly.
		/// </summary>
		/// <value>The product code of the assembly.</value>
		public sealed override string ProductCode
		{
			get { return @""; }
		}

		/// <summary>
		/// Gets the product id of the assembly.
		/// </summary>
		/// <value>The product id of the assembly.</value>
		public sealed override int ProductId
		{
			get { return 1; }
		}
	}
}
