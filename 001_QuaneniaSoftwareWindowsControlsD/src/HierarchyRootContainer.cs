using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the root of a hierarchy of docked elements (a <see cref="DockHost"/> or a <see cref="TabbedMdiHost"/>): its content is a container or a <see cref="SplitContainer"/>.
	/// </summary>
	public class HierarchyRootContainer : ContentControl {

		/// <summary>
		/// Called when the <see cref="HierarchyRootContainer"/> class is being initialized.
		/// </summary>
		static HierarchyRootContainer() {
			UIElement.FocusableProperty.OverrideMetadata(typeof(HierarchyRootContainer), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Arranges the content and records the size of the root.
		/// </summary>
		/// <param name="arrangeBounds">The final area.</param>
		/// <returns>The size used.</returns>
		protected override Size ArrangeOverride(Size arrangeBounds) {
			DockSite.SetControlSize(this, arrangeBounds);
			return base.ArrangeOverride(arrangeBounds);
		}
	}
}
