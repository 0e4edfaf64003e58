namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>
	/// Specifies the reason for which a control was executed.
	/// </summary>
	public enum ExecuteReason {
		/// <summary>The reason is not known.</summary>
		Unknown,
		/// <summary>The control was executed with the mouse.</summary>
		Mouse,
		/// <summary>The control was executed with the keyboard.</summary>
		Keyboard,
		/// <summary>The control was executed through its key tip.</summary>
		KeyTip,
		/// <summary>The control was executed because it lost the keyboard focus.</summary>
		LostKeyboardFocus,
	}

}
