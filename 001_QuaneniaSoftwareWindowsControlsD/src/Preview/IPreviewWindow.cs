using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the translucent preview that follows the mouse while a window is dragged.
	/// </summary>
	internal interface IPreviewWindow {
		/// <summary>Occurs when the move starts.</summary>
		event EventHandler<DockingPreviewEventArgs> EnterMove;
		/// <summary>Occurs while the mouse moves.</summary>
		event EventHandler<DockingPreviewEventArgs> Moving;
		/// <summary>Occurs when the move ends.</summary>
		event EventHandler<DockingPreviewEventArgs> ExitMove;
		/// <summary>Gets the size of the preview.</summary>
		Size DesiredSize { get; }
		/// <summary>Gets the location of the preview.</summary>
		Point Location { get; }
		/// <summary>Gets or sets whether the preview is shown.</summary>
		bool IsActive { get; set; }
		/// <summary>Sets the preview up from the control being dragged.</summary>
		void SetupByControl(FrameworkElement controlToDockOrNull, FrameworkElement previewControl);
		/// <summary>Sets the preview up from the window being dragged.</summary>
		void SetupByWindow(Window windowToDock, FrameworkElement previewControl);
		/// <summary>Starts the preview.</summary>
		bool StartPreview();
		/// <summary>Ends the move.</summary>
		void RaiseMove(bool cancel);
	}
}
