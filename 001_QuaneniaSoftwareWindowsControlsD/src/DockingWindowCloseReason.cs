namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Specifies the reason a <see cref="DockingWindow"/> was closed.
	/// </summary>
	public enum DockingWindowCloseReason {

		/// <summary>The window was closed for another reason, such as a call to <c>Close</c> or a close button.</summary>
		Other,

		/// <summary>The rafting window that contained the window was closed.</summary>
		RaftingWindowClosed,

		/// <summary>The <see cref="DockSite"/> was unloaded.</summary>
		DockSiteUnload,

		/// <summary>The layout of the <see cref="DockSite"/> was cleared.</summary>
		LayoutCleared,

		/// <summary>The window was closed as the primary document.</summary>
		ClosePrimaryDocument,

	}

}
