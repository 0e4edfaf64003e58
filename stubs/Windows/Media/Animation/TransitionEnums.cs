// Stand-in for the shared base library (not in the commit): transition direction and mode.

namespace QuaneniaSoftware.Windows.Media.Animation {
	/// <summary>
	/// Specifies the direction of a transition.
	/// </summary>
	public enum TransitionDirection {
		/// <summary>Any direction the transition chooses.</summary>
		ToAny,
		/// <summary>The new content comes in from the bottom, moving to the top.</summary>
		TopFromBottom,
		/// <summary>The new content comes in from the top, moving to the bottom.</summary>
		BottomFromTop,
	}

	/// <summary>
	/// Specifies how a transition is played.
	/// </summary>
	public enum TransitionMode {
		/// <summary>The transition plays forward.</summary>
		Normal,
		/// <summary>The transition plays backward.</summary>
		Reverse,
	}
}
