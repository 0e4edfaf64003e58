using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {

	/// <summary>
	/// Serves as a resource dictionary for common themes items.
	/// </summary>
	public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {

        /// <summary>
        /// Gets the resource key for the StatusBarSliderBorderBrush.
        /// </summary>
        public static ResourceKey StatusBarSliderBorderBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderBorderBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderTrackDarkBrush.
		/// </summary>
		public static ResourceKey StatusBarSliderTrackDarkBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderTrackDarkBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderTrackLightBrush.
		/// </summary>
		public static ResourceKey StatusBarSliderTrackLightBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderTrackLightBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderButtonBackgroundNormalBrush color.
		/// </summary>
		public static ResourceKey StatusBarSliderButtonBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonBackgroundNormalBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderButtonGlyphBrush color.
		/// </summary>
		public static ResourceKey StatusBarSliderButtonGlyphBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonGlyphBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderButtonOuterBackgroundNormalBrush color.
		/// </summary>
		public static ResourceKey StatusBarSliderButtonOuterBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonOuterBackgroundNormalBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarSliderButtonInnerBackgroundNormalBrush color.
		/// </summary>
		public static ResourceKey StatusBarSliderButtonInnerBackgroundNormalBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarSliderButtonInnerBackgroundNormalBrush"); } }
        
		/// <summary>
		/// Gets the resource key for the StatusBarBorderBrush.
		/// </summary>
		public static ResourceKey StatusBarBorderBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarBorderBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarItemBackgroundBrush.
		/// </summary>
		public static ResourceKey StatusBarItemBackgroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarItemBackgroundBrush"); } }

		/// <summary>
		/// Gets the resource key for the StatusBarItemBackgroundAlternateBrush.
		/// </summary>
		public static ResourceKey StatusBarItemBackgroundAlternateBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarItemBackgroundAlternateBrush"); } }

        /// <summary>
        /// Gets the resource key for StatusBarResizeGripDarkBrush.
        /// </summary>
        public static ResourceKey StatusBarResizeGripDarkBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarResizeGripDarkBrush"); } }

        /// <summary>
        /// Gets the resource key for StatusBarResizeGripLightBrush.
        /// </summary>
        public static ResourceKey StatusBarResizeGripLightBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "StatusBarResizeGripLightBrush"); } }

        /// <summary>
        /// Gets the resource key for TabOuterBorderSelectedBrush.
        /// </summary>
        public static ResourceKey TabOuterBorderSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabOuterBorderSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabInnerBorderSelectedBrush.
        /// </summary>
        public static ResourceKey TabInnerBorderSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabInnerBorderSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundSelectedBrush.
        /// </summary>
        public static ResourceKey TabBackgroundSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundSelectedBottomBrush.
        /// </summary>
        public static ResourceKey TabBackgroundSelectedBottomBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundSelectedBottomBrush"); } }

        /// <summary>
        /// Gets the resource key for TabForegroundSelectedBrush.
        /// </summary>
        public static ResourceKey TabForegroundSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabForegroundSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabOuterBorderHoverBrush.
        /// </summary>
        public static ResourceKey TabOuterBorderHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabOuterBorderHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBorderHighlightHoverBrush.
        /// </summary>
        public static ResourceKey TabBorderHighlightHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBorderHighlightHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundHoverBrush.
        /// </summary>
        public static ResourceKey TabBackgroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundHighlightHoverBrush.
        /// </summary>
        public static ResourceKey TabBackgroundHighlightHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundHighlightHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundHighlightAlternateHoverBrush.
        /// </summary>
        public static ResourceKey TabBackgroundHighlightAlternateHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundHighlightAlternateHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabForegroundHoverBrush.
        /// </summary>
        public static ResourceKey TabForegroundHoverBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabForegroundHoverBrush"); } }

        /// <summary>
        /// Gets the resource key for TabOuterBorderHoverSelectedBrush.
        /// </summary>
        public static ResourceKey TabOuterBorderHoverSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabOuterBorderHoverSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabInnerBorderHoverSelectedBrush.
        /// </summary>
        public static ResourceKey TabInnerBorderHoverSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabInnerBorderHoverSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBorderHighlightHoverSelectedBrush.
        /// </summary>
        public static ResourceKey TabBorderHighlightHoverSelectedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBorderHighlightHoverSelectedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabOuterBorderFocusedBrush.
        /// </summary>
        public static ResourceKey TabOuterBorderFocusedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabOuterBorderFocusedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabInnerBorderFocusedBrush.
        /// </summary>
        public static ResourceKey TabInnerBorderFocusedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabInnerBorderFocusedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundFocusedBrush.
        /// </summary>
        public static ResourceKey TabBackgroundFocusedBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundFocusedBrush"); } }

        /// <summary>
        /// Gets the resource key for TabBackgroundFocusedBottomBrush.
        /// </summary>
        public static ResourceKey TabBackgroundFocusedBottomBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabBackgroundFocusedBottomBrush"); } }

        /// <summary>
        /// Gets the resource key for TabSeparatorBrush.
        /// </summary>
        public static ResourceKey TabSeparatorBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabSeparatorBrush"); } }

        /// <summary>
        /// Gets the resource key for TabContentOuterBorderBrush.
        /// </summary>
        public static ResourceKey TabContentOuterBorderBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabContentOuterBorderBrush"); } }

        /// <summary>
        /// Gets the resource key for TabContentInnerBorderBrush.
        /// </summary>
        public static ResourceKey TabContentInnerBorderBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabContentInnerBorderBrush"); } }

        /// <summary>
        /// Gets the resource key for TabContentBackgroundBrush.
        /// </summary>
        public static ResourceKey TabContentBackgroundBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "TabContentBackgroundBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerTopBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerTopBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerTopBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerLeftBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerLeftBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerLeftBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerRightBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerRightBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerRightBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerBottomBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerBottomBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerBottomBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerTopBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerTopBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerTopBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerLeftBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerLeftBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerLeftBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerRightBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerRightBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerRightBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowInnerBottomBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowInnerBottomBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowInnerBottomBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarBackgroundActiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarBackgroundActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarBackgroundActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarInnerBorderActiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarInnerBorderActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarInnerBorderActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarDocumentNameForegroundActiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarDocumentNameForegroundActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarDocumentNameForegroundActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarApplicationNameForegroundActiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarApplicationNameForegroundActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarApplicationNameForegroundActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarForegroundShadowActiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarForegroundShadowActiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarForegroundShadowActiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarBackgroundInactiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarBackgroundInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarBackgroundInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarInnerBorderInactiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarInnerBorderInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarInnerBorderInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarDocumentNameForegroundInactiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarDocumentNameForegroundInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarDocumentNameForegroundInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarApplicationNameForegroundInactiveBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarApplicationNameForegroundInactiveBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarApplicationNameForegroundInactiveBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarButtonOuterBorderActiveDisabledBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonOuterBorderActiveDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonOuterBorderActiveDisabledBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarButtonInnerBorderActiveDisabledBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonInnerBorderActiveDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonInnerBorderActiveDisabledBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarButtonBackgroundActiveDisabledBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonBackgroundActiveDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonBackgroundActiveDisabledBrush"); } }

		/// <summary>
		/// Gets the resource key for the WindowTitleBarButtonForegroundActiveDisabledBrush.
		/// </summary>
		public static ResourceKey WindowTitleBarButtonForegroundActiveDisabledBrushKey { get { return new ComponentResourceKey(typeof(Ribbon), "WindowTitleBarButtonForegroundActiveDisabledBrush"); } }

	}

}
