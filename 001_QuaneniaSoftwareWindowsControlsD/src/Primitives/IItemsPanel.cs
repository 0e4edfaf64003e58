using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the panel of a container's tabs, which may show only some of them.
	/// </summary>
	internal interface IItemsPanel {
		/// <summary>Gets whether all children are visible.</summary>
		bool AllChildrenVisible { get; }
		/// <summary>Returns the layout slot of each child within the panel, <see cref="Rect.Empty"/> for the hidden ones.</summary>
		Rect[] GetVisibleRanges();
	}
}
