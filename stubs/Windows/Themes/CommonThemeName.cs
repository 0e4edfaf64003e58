// Stand-in for the shared base library (not in the commit): names of the common themes.

namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Specifies the common theme names; <c>ToString()</c> gives the name a theme is registered under.
	/// </summary>
	public enum CommonThemeName {
		/// <summary>The Aero theme (any color).</summary>
		Aero,
		/// <summary>The Aero theme, normal color.</summary>
		AeroNormalColor,
		/// <summary>The Windows Classic theme.</summary>
		Classic,
		/// <summary>The Luna theme, normal (blue) color.</summary>
		LunaNormalColor,
		/// <summary>The Luna theme, Homestead (olive) color.</summary>
		LunaHomestead,
		/// <summary>The Luna theme, Metallic (silver) color.</summary>
		LunaMetallic,
		/// <summary>The Royale theme, normal color.</summary>
		RoyaleNormalColor,
		/// <summary>The Office 2007 black theme.</summary>
		Office2007Black,
		/// <summary>The Office 2007 blue theme.</summary>
		Office2007Blue,
		/// <summary>The Office 2007 silver theme.</summary>
		Office2007Silver,
		/// <summary>The Office 2010 silver theme.</summary>
		Office2010Silver,
	}
}
