using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace QuaneniaSoftware.Products.Ribbon {
	/// <summary>
	/// The <see cref="Canvas"/> that contains the standard Ribbon logo.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public partial class RibbonLogo : Canvas {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonLogo"/> class.
		/// </summary>
		public RibbonLogo() {
			this.InitializeComponent();
		}
	}

}
