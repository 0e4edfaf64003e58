// Stand-in for the shared base library (not in the commit): the base of each product assembly's information class.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Defines information about a product assembly.
	/// </summary>
	public abstract class AssemblyInfo {

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		protected AssemblyInfo() {
		}

		/// <summary>
		/// Gets the list of components contained within the assembly.
		/// </summary>
		public virtual Type[] Components {
			get { return new Type[0]; }
		}

		/// <summary>
		/// Gets the image that is used to represent the product in the license registration form.
		/// </summary>
		public virtual Image LicenseFormProductLogo {
			get { return null; }
		}

		/// <summary>
		/// Gets the files that may be redistributed with the assembly.
		/// </summary>
		public virtual string[] RedistributableFiles {
			get { return new string[0]; }
		}

		/// <summary>
		/// Gets the type of license applied to the assembly.
		/// </summary>
		public abstract AssemblyLicenseType LicenseType { get; }

		/// <summary>
		/// Gets the platform of the assembly.
		/// </summary>
		public abstract AssemblyPlatform Platform { get; }

		/// <summary>
		/// Gets the product code of the assembly.
		/// </summary>
		public abstract string ProductCode { get; }

		/// <summary>
		/// Gets the product id of the assembly.
		/// </summary>
		public abstract int ProductId { get; }

		/// <summary>
		/// Returns an image for the named resource (a .png manifest resource) of the product assembly.
		/// </summary>
		/// <param name="resourceName">The name of the image resource.</param>
		/// <returns>An <see cref="Image"/>, or null if the assembly has no such resource.</returns>
		protected Image GetImage(string resourceName) {
			Assembly assembly = this.GetType().Assembly;
			foreach (string name in assembly.GetManifestResourceNames()) {
				if (!name.EndsWith("." + resourceName + ".png", StringComparison.OrdinalIgnoreCase))
					continue;
				using (Stream stream = assembly.GetManifestResourceStream(name)) {
					BitmapImage bitmap = new BitmapImage();
					bitmap.BeginInit();
					bitmap.CacheOption = BitmapCacheOption.OnLoad;
					bitmap.StreamSource = stream;
					bitmap.EndInit();
					bitmap.Freeze();
					Image image = new Image();
					image.Source = bitmap;
					image.Width = bitmap.Width;
					image.Height = bitmap.Height;
					return image;
				}
			}
			return null;
		}
	}
}
