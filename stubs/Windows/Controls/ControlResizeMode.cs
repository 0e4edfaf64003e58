// Stand-in for the shared base library (not in the commit): how a popup of a control can be resized.

namespace QuaneniaSoftware.Windows.Controls {
	/// <summary>
	/// Specifies whether and how a control (such as a popup) can be resized by the user.
	/// </summary>
	public enum ControlResizeMode {
		/// <summary>The control cannot be resized.</summary>
		NoResize,
		/// <summary>The control can be resized.</summary>
		CanResize,
		/// <summary>The control can be resized and shows a resize grip.</summary>
		CanResizeWithGrip,
	}
}
