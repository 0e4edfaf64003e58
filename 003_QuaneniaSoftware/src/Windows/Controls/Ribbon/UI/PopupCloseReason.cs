namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Specifies why the popup of an <see cref="IPopupControl"/> closed.
	/// </summary>
	internal enum PopupCloseReason {
		/// <summary>
		/// The reason is unknown, or the popup is open.
		/// </summary>
		Unknown,
		/// <summary>
		/// The IsPopupOpen property was cleared by code.
		/// </summary>
		Programmatic,
		/// <summary>
		/// The mouse was pressed outside of the control and its popup.
		/// </summary>
		ClickOutside,
		/// <summary>
		/// The Escape key was pressed.
		/// </summary>
		Escape,
		/// <summary>
		/// The application was deactivated.
		/// </summary>
		Deactivated,
	}
}
