namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Specifies the state of a <see cref="DockingWindow"/>.
	/// </summary>
	public enum DockingWindowState {

		/// <summary>The window is docked within the <see cref="DockSite"/>.</summary>
		Docked,

		/// <summary>The window is docked within a floating (rafting) window.</summary>
		Undocked,

		/// <summary>The window is a floating window on its own.</summary>
		Floating,

		/// <summary>The window is a document within the MDI host.</summary>
		Document,

		/// <summary>The window is auto-hidden on a side of the <see cref="DockSite"/>.</summary>
		AutoHide,

	}

}
