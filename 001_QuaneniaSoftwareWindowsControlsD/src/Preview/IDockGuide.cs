using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents a dock guide shown over a dock target while a window is dragged.
	/// </summary>
	internal interface IDockGuide {
		/// <summary>Returns the direction of the guide part under the mouse, <see cref="Direction.None"/> if none.</summary>
		Direction GetHitDirection(MouseEventArgs e);
		/// <summary>Gets whether the guide is shown around the whole dock host.</summary>
		bool IsUsedAsPrimaryGuide { get; }
	}
}
