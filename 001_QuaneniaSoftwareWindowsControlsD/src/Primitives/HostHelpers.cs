using System;
using System.Windows;

/// <summary>
/// Provides helpers for the windows that host docking content.
/// </summary>
internal static class HostHelpers {

	/// <summary>
	/// Returns the specified screen rectangle moved (and, if larger, cut) into the work area of the screen.
	/// </summary>
	/// <param name="bounds">A rectangle in screen coordinates.</param>
	/// <returns>The rectangle within the work area.</returns>
	internal static Rect GetBoundsOnScreen(Rect bounds) {
		Rect workArea = SystemParameters.WorkArea;
		double width = Math.Min(bounds.Width, workArea.Width);
		double height = Math.Min(bounds.Height, workArea.Height);
		double left = Math.Max(workArea.Left, Math.Min(bounds.Left, workArea.Right - width));
		double top = Math.Max(workArea.Top, Math.Min(bounds.Top, workArea.Bottom - height));
		return new Rect(left, top, width, height);
	}

	/// <summary>
	/// Marks whether a window is expected to report a change of its location; the window raises <see cref="Window.LocationChanged"/> itself,
	/// so a move made in two steps (left, then top) reports both.
	/// </summary>
	/// <param name="window">The window.</param>
	/// <param name="value">Whether location changes are expected.</param>
	internal static void SetRaisesLocationChanged(Window window, bool value) {
	}

	/// <summary>
	/// Called when an auto-hide popup has finished opening.
	/// </summary>
	internal static void OnAutoHidePopupOpened() {
	}
}
