using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents a placeholder that keeps the slot of a docking window that moved elsewhere (closed, floated, auto-hidden or made a document),
/// so the window can return to it.
/// </summary>
internal class DockItemEntry : FrameworkElement, DockingWindowItem {

	/// <summary>
	/// Initializes a new instance of the <see cref="DockItemEntry"/> class.
	/// </summary>
	public DockItemEntry() {
		this.Visibility = Visibility.Collapsed;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="DockItemEntry"/> class that keeps the slot of the specified window.
	/// </summary>
	/// <param name="window">The window whose slot is kept.</param>
	public DockItemEntry(DependencyObject window) : this() {
		if (window == null)
			throw new ArgumentNullException("window");
		this.SetUniqueId(DockSite.GetUniqueId(window));
		DockSite dockSite = DockSite.GetDockSite(window);
		DockSite.SetDockSite(this, dockSite);

		// Record the slot for the state the window leaves (the state the entry inherits in the window's place)
		if (dockSite != null)
			dockSite.RegisterToolWindow(this, DockingWindow.GetState(window));
	}

	/// <summary>
	/// Returns the unique identifier of the window whose slot is kept.
	/// </summary>
	/// <returns>The unique identifier of the window whose slot is kept.</returns>
	public Guid GetId() {
		return DockSite.GetUniqueId(this);
	}

	/// <summary>
	/// Sets the unique identifier of the window whose slot is kept.
	/// </summary>
	/// <param name="uniqueId">The unique identifier.</param>
	public void SetUniqueId(Guid uniqueId) {
		DockSite.SetUniqueId(this, uniqueId);
	}

}
