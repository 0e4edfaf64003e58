using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	/// <summary>
	/// Represents default styles for resource objects shared by all controls in the <see cref="T:QuaneniaSoftware.Windows.Controls.Ribbon.Ribbon" />.
	/// </summary>
	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveHoverBrushKey == null) windowTitleBarButtonOuterBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ad();ޡ");
				return windowTitleBarButtonOuterBorderActiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveHoverBrushKey == null) windowTitleBarButtonInnerBorderActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ѦĚۡۡѡ");
				return windowTitleBarButtonInnerBorderActiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverBrushKey == null) windowTitleBarButtonBackgroundActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "֥ަۡۡݡ");
				return windowTitleBarButtonBackgroundActiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> used by a gradient highlight of the background of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey == null) windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), "֥ަۡۡݡۡۡۡ");
				return windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveHoverBrushKey == null) windowTitleBarButtonForegroundActiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "Ѧަۡۡܡۡۡۡ");
				return windowTitleBarButtonForegroundActiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveNormalBrushKey == null) windowTitleBarButtonOuterBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "ߡߡۡۡ");
				return windowTitleBarButtonOuterBorderActiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveNormalBrushKey == null) windowTitleBarButtonInnerBorderActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "Яߡӡۡۡѡۡۡۡ");
				return windowTitleBarButtonInnerBorderActiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveNormalBrushKey == null) windowTitleBarButtonBackgroundActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "֥֦֦֦ާަۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡ");
				return windowTitleBarButtonBackgroundActiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveNormalBrushKey == null) windowTitleBarButtonForegroundActiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "ϥަڡۡܡ");
				return windowTitleBarButtonForegroundActiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse button is pressed on the  button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActivePressedBrushKey == null) windowTitleBarButtonOuterBorderActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ѥѦ֦֦֦ާަۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡۡ");
				return windowTitleBarButtonOuterBorderActivePressedBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActivePressedBrushKey == null) windowTitleBarButtonInnerBorderActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewCalendarPresenter");
				return windowTitleBarButtonInnerBorderActivePressedBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedBrushKey == null) windowTitleBarButtonBackgroundActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActivePressedBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> used by a gradient highlight of the background of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedHighlightBrushKey == null) windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActivePressedHighlightBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedBrushKey {
			get {
				if (windowTitleBarButtonForegroundActivePressedBrushKey == null) windowTitleBarButtonForegroundActivePressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundActivePressedBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveDisabledBrushKey == null) windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderInactiveDisabledBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveDisabledBrushKey == null) windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderInactiveDisabledBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveDisabledBrushKey == null) windowTitleBarButtonBackgroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundInactiveDisabledBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveDisabledBrushKey == null) windowTitleBarButtonForegroundInactiveDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundInactiveDisabledBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is inactive and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveHoverBrushKey == null) windowTitleBarButtonOuterBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderInactiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is inactive and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveHoverBrushKey == null) windowTitleBarButtonInnerBorderInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderInactiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is inactive and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundInactiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> used by a gradient highlight of the background of an extended title bar button while the window is inactive and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is inactive and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveHoverBrushKey == null) windowTitleBarButtonForegroundInactiveHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundInactiveHoverBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is inactive and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveNormalBrushKey == null) windowTitleBarButtonOuterBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderInactiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is inactive and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveNormalBrushKey == null) windowTitleBarButtonInnerBorderInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderInactiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is inactive and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveNormalBrushKey == null) windowTitleBarButtonBackgroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundInactiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is inactive and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveNormalBrushKey == null) windowTitleBarButtonForegroundInactiveNormalBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundInactiveNormalBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey == null) windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveHoverAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveHoverAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> used by a gradient highlight of the background of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveHoverHighlightAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse is over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveHoverAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveHoverAlternateBrushKey == null) windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundActiveHoverAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveHoverAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey == null) windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActiveNormalAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey == null) windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActiveNormalAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey == null) windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActiveNormalAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse is not over the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActiveNormalAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActiveNormalAlternateBrushKey == null) windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundActiveNormalAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActiveNormalAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is active and the mouse button is pressed on the  button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey == null) windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderActivePressedAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey == null) windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderActivePressedAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedAlternateBrushKey == null) windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActivePressedAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> used by a gradient highlight of the background of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundActivePressedHighlightAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is active and the mouse button is pressed on the button.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundActivePressedAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundActivePressedAlternateBrushKey == null) windowTitleBarButtonForegroundActivePressedAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundActivePressedAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundActivePressedAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the outer border of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the inner border of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the background of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveDisabledAlternateBrushKey = null;

		/// <summary>
		/// Gets a resource key for a <see cref="Brush"/> of the foreground of an extended title bar button while the window is inactive and the button is disabled.
		/// </summary>
		/// <returns>
		/// A resource key.
		/// </returns>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey {
			get {
				if (windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "MonthViewBlackoutDatesBorderPath");
				return windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey;
			}
		}
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveDisabledAlternateBrushKey = null;

	}

}
