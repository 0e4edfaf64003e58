// Stand-in for the shared base library (not in the commit): the licence a product's licence provider grants.
// The stand-in provider refuses every token, so every instance records a licence that is not valid.
using System.ComponentModel;

namespace QuaneniaSoftware.Products {
	/// <summary>
	/// Represents the license of a Quanenia Software product.
	/// </summary>
	public class QuaneniaLicense : License {
		private AssemblyInfo assemblyInfo;
		private bool isValid;

		/// <summary>
		/// Initializes a new instance of the <see cref="QuaneniaLicense"/> class.
		/// </summary>
		/// <param name="assemblyInfo">The information of the licensed product assembly, or null if unknown.</param>
		/// <param name="isValid">Whether the license is valid.</param>
		internal QuaneniaLicense(AssemblyInfo assemblyInfo, bool isValid) {
			this.assemblyInfo = assemblyInfo;
			this.isValid = isValid;
		}

		/// <summary>
		/// Gets the information of the licensed product assembly, or null if unknown.
		/// </summary>
		public AssemblyInfo AssemblyInfo {
			get { return assemblyInfo; }
		}

		/// <summary>
		/// Gets whether the license is valid.
		/// </summary>
		public bool IsValid {
			get { return isValid; }
		}

		/// <summary>
		/// Gets the license key granted to the product; empty, since no key is granted.
		/// </summary>
		public override string LicenseKey {
			get { return string.Empty; }
		}

		/// <summary>
		/// Releases the license.
		/// </summary>
		public override void Dispose() {
			isValid = false;
		}
	}
}
