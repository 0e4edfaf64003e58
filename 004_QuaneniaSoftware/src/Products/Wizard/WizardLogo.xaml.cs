/*
 * A Canvas whose shapes come from a compiled XAML resource. The constructor calls
 * InitializeComponent, which loads the markup once, and the XAML loader then hands each named Path
 * back through Connect by its connection id.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Shapes;

namespace QuaneniaSoftware.Products.Wizard {
	/// <summary>
	/// Represents the Quanenia WPF Wizard logo.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WizardLogo : Canvas, IComponentConnector {
		
		// Fields
		internal Path path, path1, path10, path11, path2, path3, path4, path5, path6;
		/// <summary>
		/// Set before loading, so any later InitializeComponent call returns at once.
		/// </summary>
		private bool _contentLoaded;
		
		// Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WizardLogo"/> class.
		/// </summary>
		public WizardLogo() {
			this.InitializeComponent();
		}

		// System.Windows.Markup.IComponentConnector
		
		/// <summary>
		/// InitializeComponent
		/// </summary>
		[DebuggerNonUserCode]
		public void InitializeComponent() {
			if (this._contentLoaded) return;
			this._contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/QuaneniaSoftware.WPF.Wizard;component/Controls/WizardLogo.xaml", System.UriKind.Relative);
			System.Windows.Application.LoadComponent(this, resourceLocater);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode, SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IComponentConnector.Connect(int connectionId, object target) {
			// Ids 1 to 9 map to the path fields in markup order, so id 8 fills path10 rather than
			// a path7. Any other id only marks the content as loaded.
			switch (connectionId) {
				case 1: this.path = ((Path)(target)); break;
				case 2: this.path1 = ((Path)(target)); break;
				case 3: this.path2 = ((Path)(target)); break;
				case 4: this.path3 = ((Path)(target)); break;
				case 5: this.path4 = ((Path)(target)); break;
				case 6: this.path5 = ((Path)(target)); break;
				case 7: this.path6 = ((Path)(target)); break;
				case 8: this.path10 = ((Path)(target)); break;
				case 9: this.path11 = ((Path)(target)); break;
				default: this._contentLoaded = true; break;
			}
		}
	}
}
