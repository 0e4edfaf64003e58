using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey;
		private static ComponentResourceKey windowWorkspaceBackgroundBrushKey;
		private static ComponentResourceKey applicationButtonOuterBorderHoverBrushKey;
		private static ComponentResourceKey applicationButtonInnerBorderHoverBrushKey;
		private static ComponentResourceKey applicationButtonOuterBackgroundHoverBrushKey;
		private static ComponentResourceKey applicationButtonInnerBackgroundHoverBrushKey;
		private static ComponentResourceKey applicationButtonOuterBorderPressedBrushKey;
		private static ComponentResourceKey applicationButtonInnerBorderPressedBrushKey;
		private static ComponentResourceKey applicationButtonOuterBackgroundPressedBrushKey;
		private static ComponentResourceKey applicationButtonInnerBackgroundPressedBrushKey;
		private static ComponentResourceKey applicationMenuFooterButtonBorderPressedBrushKey;
		private static ComponentResourceKey applicationMenuFooterButtonBackgroundPressedBrushKey;
		private static ComponentResourceKey contextMenuOuterBorderBrushKey;
		private static ComponentResourceKey contextMenuInnerBorderBrushKey;
		private static ComponentResourceKey contextMenuBackgroundBrushKey;
		private static ComponentResourceKey contextualTabGroupBackgroundBrushKey;
		private static ComponentResourceKey contextualTabGroupSeparatorAboveBrushKey;
		private static ComponentResourceKey contextualTabGroupSeparatorBelowBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderHoverBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderHoverBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundHoverBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundHoverBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundSemiHoverBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundSemiHoverBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderPressedBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderPressedBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundPressedBrushKey;
		private static ComponentResourceKey ribbonControlLargeRadialBackgroundPressedBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundPressedBrushKey;
		private static ComponentResourceKey ribbonControlSmallRadialBackgroundPressedBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlLargeRadialBackgroundPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlSmallRadialBackgroundPopupOpenBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderSelectedBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderSelectedBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundSelectedBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundSelectedBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderHoverSelectedBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderHoverSelectedBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundHoverSelectedBrushKey;
		private static ComponentResourceKey ribbonControlSmallBackgroundHoverSelectedBrushKey;
		private static ComponentResourceKey ribbonControlOuterBorderDisabledBrushKey;
		private static ComponentResourceKey ribbonControlInnerBorderDisabledBrushKey;
		private static ComponentResourceKey ribbonControlLargeBackgroundDisabledBrushKey;

		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveHoverAlternate" window's title bar button outer border color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey { get { if (windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey"); return windowTitleBarButtonOuterBorderInactiveHoverAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveHoverAlternate" window's title bar button inner border color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey { get { if (windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey"); return windowTitleBarButtonInnerBorderInactiveHoverAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveHoverAlternate" window's title bar button background color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey { get { if (windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey"); return windowTitleBarButtonBackgroundInactiveHoverAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveHoverHighlightAlternate" window's title bar button background color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey { get { if (windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey"); return windowTitleBarButtonBackgroundInactiveHoverHighlightAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveHoverAlternate" window's title bar button foreground color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey { get { if (windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonForegroundInactiveHoverAlternateBrushKey"); return windowTitleBarButtonForegroundInactiveHoverAlternateBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveNormalAlternate" window's title bar button outer border color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey { get { if (windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey == null) windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey"); return windowTitleBarButtonOuterBorderInactiveNormalAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveNormalAlternate" window's title bar button inner border color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey { get { if (windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey == null) windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey"); return windowTitleBarButtonInnerBorderInactiveNormalAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveNormalAlternate" window's title bar button background color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey { get { if (windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey == null) windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey"); return windowTitleBarButtonBackgroundInactiveNormalAlternateBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the "WindowTitleBarButtonInactiveNormalAlternate" window's title bar button foreground color resource.
		/// </devdoc>
		public static ResourceKey WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey { get { if (windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey == null) windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonForegroundInactiveNormalAlternateBrushKey"); return windowTitleBarButtonForegroundInactiveNormalAlternateBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the default window workspace background color resource.
		/// </devdoc>
		public static ResourceKey WindowWorkspaceBackgroundBrushKey { get { if (windowWorkspaceBackgroundBrushKey == null) windowWorkspaceBackgroundBrushKey = new ComponentResourceKey(typeof(Ribbon), "WindowWorkspaceBackgroundBrushKey"); return windowWorkspaceBackgroundBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the application button's hover outer border color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonOuterBorderHoverBrushKey { get { if (applicationButtonOuterBorderHoverBrushKey == null) applicationButtonOuterBorderHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBorderHoverBrushKey"); return applicationButtonOuterBorderHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's hover inner border color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonInnerBorderHoverBrushKey { get { if (applicationButtonInnerBorderHoverBrushKey == null) applicationButtonInnerBorderHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBorderHoverBrushKey"); return applicationButtonInnerBorderHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's hover outer background color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonOuterBackgroundHoverBrushKey { get { if (applicationButtonOuterBackgroundHoverBrushKey == null) applicationButtonOuterBackgroundHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBackgroundHoverBrushKey"); return applicationButtonOuterBackgroundHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's hover inner background color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonInnerBackgroundHoverBrushKey { get { if (applicationButtonInnerBackgroundHoverBrushKey == null) applicationButtonInnerBackgroundHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBackgroundHoverBrushKey"); return applicationButtonInnerBackgroundHoverBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the application button's pressed outer border color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonOuterBorderPressedBrushKey { get { if (applicationButtonOuterBorderPressedBrushKey == null) applicationButtonOuterBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBorderPressedBrushKey"); return applicationButtonOuterBorderPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's pressed inner border color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonInnerBorderPressedBrushKey { get { if (applicationButtonInnerBorderPressedBrushKey == null) applicationButtonInnerBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBorderPressedBrushKey"); return applicationButtonInnerBorderPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's pressed outer background color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonOuterBackgroundPressedBrushKey { get { if (applicationButtonOuterBackgroundPressedBrushKey == null) applicationButtonOuterBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBackgroundPressedBrushKey"); return applicationButtonOuterBackgroundPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application button's pressed inner background color resource.
		/// </devdoc>
		public static ResourceKey ApplicationButtonInnerBackgroundPressedBrushKey { get { if (applicationButtonInnerBackgroundPressedBrushKey == null) applicationButtonInnerBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBackgroundPressedBrushKey"); return applicationButtonInnerBackgroundPressedBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the application menu footer button's pressed border color resource.
		/// </devdoc>
		public static ResourceKey ApplicationMenuFooterButtonBorderPressedBrushKey { get { if (applicationMenuFooterButtonBorderPressedBrushKey == null) applicationMenuFooterButtonBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBorderPressedBrushKey"); return applicationMenuFooterButtonBorderPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the application menu footer button's pressed background color resource.
		/// </devdoc>
		public static ResourceKey ApplicationMenuFooterButtonBackgroundPressedBrushKey { get { if (applicationMenuFooterButtonBackgroundPressedBrushKey == null) applicationMenuFooterButtonBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBackgroundPressedBrushKey"); return applicationMenuFooterButtonBackgroundPressedBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the context menu's outer border color resource.
		/// </devdoc>
		public static ResourceKey ContextMenuOuterBorderBrushKey { get { if (contextMenuOuterBorderBrushKey == null) contextMenuOuterBorderBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextMenuOuterBorderBrushKey"); return contextMenuOuterBorderBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the context menu's inner border color resource.
		/// </devdoc>
		public static ResourceKey ContextMenuInnerBorderBrushKey { get { if (contextMenuInnerBorderBrushKey == null) contextMenuInnerBorderBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextMenuInnerBorderBrushKey"); return contextMenuInnerBorderBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the context menu's background color resource.
		/// </devdoc>
		public static ResourceKey ContextMenuBackgroundBrushKey { get { if (contextMenuBackgroundBrushKey == null) contextMenuBackgroundBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextMenuBackgroundBrushKey"); return contextMenuBackgroundBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the contextual tab group's background color resource.
		/// </devdoc>
		public static ResourceKey ContextualTabGroupBackgroundBrushKey { get { if (contextualTabGroupBackgroundBrushKey == null) contextualTabGroupBackgroundBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextualTabGroupBackgroundBrushKey"); return contextualTabGroupBackgroundBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the contextual tab group separator above brush resource.
		/// </devdoc>
		public static ResourceKey ContextualTabGroupSeparatorAboveBrushKey { get { if (contextualTabGroupSeparatorAboveBrushKey == null) contextualTabGroupSeparatorAboveBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextualTabGroupSeparatorAboveBrushKey"); return contextualTabGroupSeparatorAboveBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the contextual tab group separator below brush resource.
		/// </devdoc>
		public static ResourceKey ContextualTabGroupSeparatorBelowBrushKey { get { if (contextualTabGroupSeparatorBelowBrushKey == null) contextualTabGroupSeparatorBelowBrushKey = new ComponentResourceKey(typeof(Ribbon), "ContextualTabGroupSeparatorBelowBrushKey"); return contextualTabGroupSeparatorBelowBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's hover outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderHoverBrushKey { get { if (ribbonControlOuterBorderHoverBrushKey == null) ribbonControlOuterBorderHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderHoverBrushKey"); return ribbonControlOuterBorderHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's hover inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderHoverBrushKey { get { if (ribbonControlInnerBorderHoverBrushKey == null) ribbonControlInnerBorderHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderHoverBrushKey"); return ribbonControlInnerBorderHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's hover background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundHoverBrushKey { get { if (ribbonControlLargeBackgroundHoverBrushKey == null) ribbonControlLargeBackgroundHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundHoverBrushKey"); return ribbonControlLargeBackgroundHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's hover background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundHoverBrushKey { get { if (ribbonControlSmallBackgroundHoverBrushKey == null) ribbonControlSmallBackgroundHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundHoverBrushKey"); return ribbonControlSmallBackgroundHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's semi-hover background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundSemiHoverBrushKey { get { if (ribbonControlLargeBackgroundSemiHoverBrushKey == null) ribbonControlLargeBackgroundSemiHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundSemiHoverBrushKey"); return ribbonControlLargeBackgroundSemiHoverBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's semi-hover background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundSemiHoverBrushKey { get { if (ribbonControlSmallBackgroundSemiHoverBrushKey == null) ribbonControlSmallBackgroundSemiHoverBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundSemiHoverBrushKey"); return ribbonControlSmallBackgroundSemiHoverBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's pressed outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderPressedBrushKey { get { if (ribbonControlOuterBorderPressedBrushKey == null) ribbonControlOuterBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderPressedBrushKey"); return ribbonControlOuterBorderPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's pressed inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderPressedBrushKey { get { if (ribbonControlInnerBorderPressedBrushKey == null) ribbonControlInnerBorderPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderPressedBrushKey"); return ribbonControlInnerBorderPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's pressed background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundPressedBrushKey { get { if (ribbonControlLargeBackgroundPressedBrushKey == null) ribbonControlLargeBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundPressedBrushKey"); return ribbonControlLargeBackgroundPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's pressed radial background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeRadialBackgroundPressedBrushKey { get { if (ribbonControlLargeRadialBackgroundPressedBrushKey == null) ribbonControlLargeRadialBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeRadialBackgroundPressedBrushKey"); return ribbonControlLargeRadialBackgroundPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's pressed background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundPressedBrushKey { get { if (ribbonControlSmallBackgroundPressedBrushKey == null) ribbonControlSmallBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundPressedBrushKey"); return ribbonControlSmallBackgroundPressedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's pressed radial background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallRadialBackgroundPressedBrushKey { get { if (ribbonControlSmallRadialBackgroundPressedBrushKey == null) ribbonControlSmallRadialBackgroundPressedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallRadialBackgroundPressedBrushKey"); return ribbonControlSmallRadialBackgroundPressedBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's popup open outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderPopupOpenBrushKey { get { if (ribbonControlOuterBorderPopupOpenBrushKey == null) ribbonControlOuterBorderPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderPopupOpenBrushKey"); return ribbonControlOuterBorderPopupOpenBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's popup open inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderPopupOpenBrushKey { get { if (ribbonControlInnerBorderPopupOpenBrushKey == null) ribbonControlInnerBorderPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderPopupOpenBrushKey"); return ribbonControlInnerBorderPopupOpenBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's popup open background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundPopupOpenBrushKey { get { if (ribbonControlLargeBackgroundPopupOpenBrushKey == null) ribbonControlLargeBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundPopupOpenBrushKey"); return ribbonControlLargeBackgroundPopupOpenBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's popup open radial background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeRadialBackgroundPopupOpenBrushKey { get { if (ribbonControlLargeRadialBackgroundPopupOpenBrushKey == null) ribbonControlLargeRadialBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeRadialBackgroundPopupOpenBrushKey"); return ribbonControlLargeRadialBackgroundPopupOpenBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's popup open background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundPopupOpenBrushKey { get { if (ribbonControlSmallBackgroundPopupOpenBrushKey == null) ribbonControlSmallBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundPopupOpenBrushKey"); return ribbonControlSmallBackgroundPopupOpenBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's popup open radial background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallRadialBackgroundPopupOpenBrushKey { get { if (ribbonControlSmallRadialBackgroundPopupOpenBrushKey == null) ribbonControlSmallRadialBackgroundPopupOpenBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallRadialBackgroundPopupOpenBrushKey"); return ribbonControlSmallRadialBackgroundPopupOpenBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's selected outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderSelectedBrushKey { get { if (ribbonControlOuterBorderSelectedBrushKey == null) ribbonControlOuterBorderSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderSelectedBrushKey"); return ribbonControlOuterBorderSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's selected inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderSelectedBrushKey { get { if (ribbonControlInnerBorderSelectedBrushKey == null) ribbonControlInnerBorderSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderSelectedBrushKey"); return ribbonControlInnerBorderSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's selected background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundSelectedBrushKey { get { if (ribbonControlLargeBackgroundSelectedBrushKey == null) ribbonControlLargeBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundSelectedBrushKey"); return ribbonControlLargeBackgroundSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's selected background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundSelectedBrushKey { get { if (ribbonControlSmallBackgroundSelectedBrushKey == null) ribbonControlSmallBackgroundSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundSelectedBrushKey"); return ribbonControlSmallBackgroundSelectedBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's hover + selected outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderHoverSelectedBrushKey { get { if (ribbonControlOuterBorderHoverSelectedBrushKey == null) ribbonControlOuterBorderHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderHoverSelectedBrushKey"); return ribbonControlOuterBorderHoverSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's hover + selected inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderHoverSelectedBrushKey { get { if (ribbonControlInnerBorderHoverSelectedBrushKey == null) ribbonControlInnerBorderHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderHoverSelectedBrushKey"); return ribbonControlInnerBorderHoverSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's hover + selected background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundHoverSelectedBrushKey { get { if (ribbonControlLargeBackgroundHoverSelectedBrushKey == null) ribbonControlLargeBackgroundHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundHoverSelectedBrushKey"); return ribbonControlLargeBackgroundHoverSelectedBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the small ribbon control's hover + selected background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlSmallBackgroundHoverSelectedBrushKey { get { if (ribbonControlSmallBackgroundHoverSelectedBrushKey == null) ribbonControlSmallBackgroundHoverSelectedBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlSmallBackgroundHoverSelectedBrushKey"); return ribbonControlSmallBackgroundHoverSelectedBrushKey; } }

		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's disabled outer border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlOuterBorderDisabledBrushKey { get { if (ribbonControlOuterBorderDisabledBrushKey == null) ribbonControlOuterBorderDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlOuterBorderDisabledBrushKey"); return ribbonControlOuterBorderDisabledBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the ribbon control's disabled inner border color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlInnerBorderDisabledBrushKey { get { if (ribbonControlInnerBorderDisabledBrushKey == null) ribbonControlInnerBorderDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlInnerBorderDisabledBrushKey"); return ribbonControlInnerBorderDisabledBrushKey; } }
		/// <devdoc>
		/// Gets a key that can be used to look up the large ribbon control's disabled background color resource.
		/// </devdoc>
		public static ResourceKey RibbonControlLargeBackgroundDisabledBrushKey { get { if (ribbonControlLargeBackgroundDisabledBrushKey == null) ribbonControlLargeBackgroundDisabledBrushKey = new ComponentResourceKey(typeof(Ribbon), "RibbonControlLargeBackgroundDisabledBrushKey"); return ribbonControlLargeBackgroundDisabledBrushKey; } }
    }
}
