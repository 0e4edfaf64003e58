using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Represents a control whose popup is opened and closed by the <see cref="PopupControlService"/>.
	/// </summary>
	internal interface IPopupControl {

		/// <summary>
		/// Gets or sets whether the <see cref="PopupControlService"/> watches mouse presses outside of the control for it.
		/// </summary>
		bool IsHookingMouseDown { get; set; }

		/// <summary>
		/// Gets or sets whether the popup is closing.
		/// </summary>
		bool IsPopupClosing { get; set; }

		/// <summary>
		/// Gets the popup of the control.
		/// </summary>
		Popup Popup { get; }

		/// <summary>
		/// Gets or sets why the popup last closed.
		/// </summary>
		PopupCloseReason PopupCloseReason { get; set; }

		/// <summary>
		/// Gets or sets whether the popup is being resized through its <see cref="ResizeThumb"/>.
		/// </summary>
		bool ResizeMode { get; set; }

		/// <summary>
		/// Gets the thumb that resizes the popup, if any.
		/// </summary>
		Thumb ResizeThumb { get; }

		/// <summary>
		/// Called after the popup closed.
		/// </summary>
		void OnPopupClosed();

		/// <summary>
		/// Called after the popup opened.
		/// </summary>
		void OnPopupOpened();

		/// <summary>
		/// Called before the popup opens.
		/// </summary>
		/// <returns><c>true</c> to open the popup; <c>false</c> to cancel.</returns>
		bool OnPopupOpening();

	}
}
