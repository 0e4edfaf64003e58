using System;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Specifies the animations used when an auto-hide popup opens or closes.
	/// </summary>
	[Flags]
	public enum SlideAnimations {

		/// <summary>No animation.</summary>
		None = 0x0,

		/// <summary>The popup slides in or out.</summary>
		Slide = 0x1,

		/// <summary>The popup is scaled.</summary>
		Scale = 0x2,

		/// <summary>The popup fades in or out.</summary>
		Fade = 0x4,

	}

}
