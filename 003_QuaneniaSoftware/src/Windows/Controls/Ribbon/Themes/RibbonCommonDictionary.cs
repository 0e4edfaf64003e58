#define CODE_ANALYSIS

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	using System.Windows.Interop;
	using System.Diagnostics.CodeAnalysis; 

    /// <summary>
    /// Represents a resource dictionary containing predefined colors and brushes shared among different ribbon themes.
    /// </summary>
    public abstract partial class RibbonCommonDictionary : RibbonBaseDictionary {

		private static System.Windows.ComponentResourceKey windowBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey ribbonBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey ribbonGroupScrollButtonBorderLightBrushKey;
		private static System.Windows.ComponentResourceKey ribbonGroupScrollButtonBorderDarkBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuOuterBorderBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuInnerBorderBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuHeaderBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuSideBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuAdditionalContentBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey applicationMenuFooterButtonBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey buttonGroupBorderBrushKey;
		private static System.Windows.ComponentResourceKey buttonGroupBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonGroupBorderBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonGroupBackgroundBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxForegroundBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxActiveGlyphNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxActiveGlyphHoverBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxActiveGlyphPressedBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxOuterBorderIndeterminateBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundIndeterminateBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxActiveGlyphIndeterminateBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey checkBoxActiveGlyphDisabledBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxDropDownHeaderSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey dropDownMenuHeaderForegroundBrushKey;
		private static System.Windows.ComponentResourceKey dropDownMenuHeaderSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryGroupHeaderForegroundBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryGroupHeaderSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryScrollButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemForegroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemForegroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemForegroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemForegroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemOuterBorderDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey liveGalleryItemInnerBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey checkableButtonGroupBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey commandBarGroupListBoxForegroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey commandBarGroupListBoxForegroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonInnerBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBorderDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey comboBoxReadOnlyButtonOuterBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey commandBarMenuButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGalleryScrollButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey dropDownGroupHeaderSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeFileAreaBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeCommandAreaBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeSplitterBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeSeparatorBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeContentHeaderBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey fileThemeInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabCloseButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey formTabScrollButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey groupLauncherButtonGlyphHoverPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey groupLauncherButtonGlyphHoverSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey groupLauncherButtonGlyphPressedPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey groupLauncherButtonGlyphPressedSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey linkOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey linkInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey linkOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey linkInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey linkOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey linkInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey linkOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey linkInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey linkOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey linkInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphNormalPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphNormalSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphDisabledPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphDisabledSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphSelectedPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphSelectedSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphHoverSelectedPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphHoverSelectedSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBorderDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonOuterBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonInnerBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphDisabledSelectedPrimaryBrushKey;
		private static System.Windows.ComponentResourceKey outlookBarButtonGlyphDisabledSelectedSecondaryBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonForegroundBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonInnerBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonButtonForegroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBorderHoverOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundHoverOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBorderPressedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundPressedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundHoverSelectedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundPressedSelectedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBorderDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemOuterBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemSeparatorDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemSeparatorOpenLeftBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemSeparatorOpenRightBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemSeparatorOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderDisabledSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderHoverSelectedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderPressedSelectedOpenBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBorderPressedSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundHoverSelectedBrushKey;
		private static System.Windows.ComponentResourceKey ribbonTopLevelItemInnerBackgroundPressedSelectedBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonOuterBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBorderNormalBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonOuterBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBackgroundNormalBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonForegroundBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonOuterBorderHoverBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBackgroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonForegroundHoverBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonOuterBorderPressedBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBackgroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonForegroundPressedBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonOuterBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBorderDisabledBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonInnerBackgroundDisabledBrushKey;
		private static System.Windows.ComponentResourceKey statusBarButtonForegroundDisabledBrushKey;
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonCommonDictionary"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected RibbonCommonDictionary() {
			if (!BrowserInteropHelper.IsBrowserHosted) {
				// Add the primitives
				var primitivesRibbonPath = "Themes/RibbonPrimitives.xaml";
				var primitivesRibbonUri = QuaneniaSoftware.Windows.Themes.ThemedResourceDictionary.GetLocationUri(System.Reflection.Assembly.GetExecutingAssembly(), primitivesRibbonPath);
				var primitivesRibbon = new System.Windows.ResourceDictionary();
				primitivesRibbon.Source = primitivesRibbonUri;
				if (primitivesRibbon.Count + primitivesRibbon.MergedDictionaries.Count > 0) this.MergedDictionaries.Add(primitivesRibbon);
			}
		}
		/// <summary>
		/// Returns the key identifying the background brush for the <see cref="Ribbon"/>'s <see cref="Ribbon.WindowBackground"/> property.
		/// </summary>
		/// <value>The key identifying the background brush for the <see cref="Ribbon"/>'s <see cref="Ribbon.WindowBackground"/> property.</value>
		public static System.Windows.ResourceKey WindowBackgroundBrushKey {
			get {
				if (windowBackgroundBrushKey == null) windowBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "WindowBackgroundBrush");
				return windowBackgroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the background brush for the <see cref="Ribbon"/> itself.
		/// </summary>
		/// <value>The key identifying the background brush for the <see cref="Ribbon"/> itself.</value>
		public static System.Windows.ResourceKey RibbonBackgroundBrushKey {
			get {
				if (ribbonBackgroundBrushKey == null) ribbonBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonBackgroundBrush");
				return ribbonBackgroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the light-colored border brush for the <see cref="Ribbon"/>'s group scroll buttons.
		/// </summary>
		/// <value>The key identifying the light-colored border brush for the <see cref="Ribbon"/>'s group scroll buttons.</value>
		public static System.Windows.ResourceKey RibbonGroupScrollButtonBorderLightBrushKey {
			get {
				if (ribbonGroupScrollButtonBorderLightBrushKey == null) ribbonGroupScrollButtonBorderLightBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonGroupScrollButtonBorderLightBrush");
				return ribbonGroupScrollButtonBorderLightBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the dark-colored border brush for the <see cref="Ribbon"/>'s group scroll buttons.
		/// </summary>
		/// <value>The key identifying the dark-colored border brush for the <see cref="Ribbon"/>'s group scroll buttons.</value>
		public static System.Windows.ResourceKey RibbonGroupScrollButtonBorderDarkBrushKey {
			get {
				if (ribbonGroupScrollButtonBorderDarkBrushKey == null) ribbonGroupScrollButtonBorderDarkBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "RibbonGroupScrollButtonBorderDarkBrush");
				return ribbonGroupScrollButtonBorderDarkBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the outer border of a <see cref="RibbonApplicationButton"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the outer border of a <see cref="RibbonApplicationButton"/> in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationButtonOuterBorderNormalBrushKey {
			get {
				if (applicationButtonOuterBorderNormalBrushKey == null) applicationButtonOuterBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBorderNormalBrush");
				return applicationButtonOuterBorderNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the inner border of a <see cref="RibbonApplicationButton"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the inner border of a <see cref="RibbonApplicationButton"/> in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationButtonInnerBorderNormalBrushKey {
			get {
				if (applicationButtonInnerBorderNormalBrushKey == null) applicationButtonInnerBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBorderNormalBrush");
				return applicationButtonInnerBorderNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the outer background of a <see cref="RibbonApplicationButton"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the outer background of a <see cref="RibbonApplicationButton"/> in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationButtonOuterBackgroundNormalBrushKey {
			get {
				if (applicationButtonOuterBackgroundNormalBrushKey == null) applicationButtonOuterBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonOuterBackgroundNormalBrush");
				return applicationButtonOuterBackgroundNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the inner background of a <see cref="RibbonApplicationButton"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the inner background of a <see cref="RibbonApplicationButton"/> in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationButtonInnerBackgroundNormalBrushKey {
			get {
				if (applicationButtonInnerBackgroundNormalBrushKey == null) applicationButtonInnerBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationButtonInnerBackgroundNormalBrush");
				return applicationButtonInnerBackgroundNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the outer border of an <see cref="RibbonApplicationMenu"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the outer border of an <see cref="RibbonApplicationMenu"/>.</value>
		public static System.Windows.ResourceKey ApplicationMenuOuterBorderBrushKey {
			get {
				if (applicationMenuOuterBorderBrushKey == null) applicationMenuOuterBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuOuterBorderBrush");
				return applicationMenuOuterBorderBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the inner border of an <see cref="RibbonApplicationMenu"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the inner border of an <see cref="RibbonApplicationMenu"/>.</value>
		public static System.Windows.ResourceKey ApplicationMenuInnerBorderBrushKey {
			get {
				if (applicationMenuInnerBorderBrushKey == null) applicationMenuInnerBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuInnerBorderBrush");
				return applicationMenuInnerBorderBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the header of an <see cref="RibbonApplicationMenu"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the header of an <see cref="RibbonApplicationMenu"/>.</value>
		public static System.Windows.ResourceKey ApplicationMenuHeaderBrushKey {
			get {
				if (applicationMenuHeaderBrushKey == null) applicationMenuHeaderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuHeaderBrush");
				return applicationMenuHeaderBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the side strip of an <see cref="RibbonApplicationMenu"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the side strip of an <see cref="RibbonApplicationMenu"/>.</value>
		public static System.Windows.ResourceKey ApplicationMenuSideBrushKey {
			get {
				if (applicationMenuSideBrushKey == null) applicationMenuSideBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuSideBrush");
				return applicationMenuSideBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the footer of an <see cref="RibbonApplicationMenu"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the footer of an <see cref="RibbonApplicationMenu"/>.</value>
		public static System.Windows.ResourceKey ApplicationMenuFooterBrushKey {
			get {
				if (applicationMenuFooterBrushKey == null) applicationMenuFooterBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterBrush");
				return applicationMenuFooterBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the background of an <see cref="RibbonApplicationMenu"/> additional content area.
		/// </summary>
		/// <value>The key identifying the brush used for the background of an <see cref="RibbonApplicationMenu"/> additional content area.</value>
		public static System.Windows.ResourceKey ApplicationMenuAdditionalContentBackgroundBrushKey {
			get {
				if (applicationMenuAdditionalContentBackgroundBrushKey == null) applicationMenuAdditionalContentBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuAdditionalContentBackgroundBrush");
				return applicationMenuAdditionalContentBackgroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the border of an <see cref="RibbonApplicationMenu"/> footer button in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the border of an <see cref="RibbonApplicationMenu"/> footer button in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationMenuFooterButtonBorderNormalBrushKey {
			get {
				if (applicationMenuFooterButtonBorderNormalBrushKey == null) applicationMenuFooterButtonBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBorderNormalBrush");
				return applicationMenuFooterButtonBorderNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the background of an <see cref="RibbonApplicationMenu"/> footer button in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the background of an <see cref="RibbonApplicationMenu"/> footer button in its normal state.</value>
		public static System.Windows.ResourceKey ApplicationMenuFooterButtonBackgroundNormalBrushKey {
			get {
				if (applicationMenuFooterButtonBackgroundNormalBrushKey == null) applicationMenuFooterButtonBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBackgroundNormalBrush");
				return applicationMenuFooterButtonBackgroundNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the border of an <see cref="RibbonApplicationMenu"/> footer button in its disabled state.
		/// </summary>
		/// <value>The key identifying the brush used for the border of an <see cref="RibbonApplicationMenu"/> footer button in its disabled state.</value>
		public static System.Windows.ResourceKey ApplicationMenuFooterButtonBorderDisabledBrushKey {
			get {
				if (applicationMenuFooterButtonBorderDisabledBrushKey == null) applicationMenuFooterButtonBorderDisabledBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ApplicationMenuFooterButtonBorderDisabledBrush");
				return applicationMenuFooterButtonBorderDisabledBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the border surrounding a gallery of <see cref="RibbonButton"/> instances.
		/// </summary>
		/// <value>The key identifying the brush used for the border surrounding a gallery of <see cref="RibbonButton"/> instances.</value>
		public static System.Windows.ResourceKey ButtonGroupBorderBrushKey {
			get {
				if (buttonGroupBorderBrushKey == null) buttonGroupBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ButtonGroupBorderBrush");
				return buttonGroupBorderBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the background of a gallery of <see cref="RibbonButton"/> instances.
		/// </summary>
		/// <value>The key identifying the brush used for the background of a gallery of <see cref="RibbonButton"/> instances.</value>
		public static System.Windows.ResourceKey ButtonGroupBackgroundBrushKey {
			get {
				if (buttonGroupBackgroundBrushKey == null) buttonGroupBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "ButtonGroupBackgroundBrush");
				return buttonGroupBackgroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the border surrounding a grouping of <see cref="RibbonButton"/> instances on a <see cref="RibbonStatusBar"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the border surrounding a grouping of <see cref="RibbonButton"/> instances on a <see cref="RibbonStatusBar"/>.</value>
		public static System.Windows.ResourceKey StatusBarButtonGroupBorderBrushKey {
			get {
				if (statusBarButtonGroupBorderBrushKey == null) statusBarButtonGroupBorderBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarButtonGroupBorderBrush");
				return statusBarButtonGroupBorderBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the background of a grouping of <see cref="RibbonButton"/> instances on a <see cref="RibbonStatusBar"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the background of a grouping of <see cref="RibbonButton"/> instances on a <see cref="RibbonStatusBar"/>.</value>
		public static System.Windows.ResourceKey StatusBarButtonGroupBackgroundBrushKey {
			get {
				if (statusBarButtonGroupBackgroundBrushKey == null) statusBarButtonGroupBackgroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "StatusBarButtonGroupBackgroundBrush");
				return statusBarButtonGroupBackgroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the outer border of a <see cref="RibbonCheckBox"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the outer border of a <see cref="RibbonCheckBox"/> in its normal state.</value>
		public static System.Windows.ResourceKey CheckBoxOuterBorderNormalBrushKey {
			get {
				if (checkBoxOuterBorderNormalBrushKey == null) checkBoxOuterBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderNormalBrush");
				return checkBoxOuterBorderNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the inner border of a <see cref="RibbonCheckBox"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the inner border of a <see cref="RibbonCheckBox"/> in its normal state.</value>
		public static System.Windows.ResourceKey CheckBoxInnerBorderNormalBrushKey {
			get {
				if (checkBoxInnerBorderNormalBrushKey == null) checkBoxInnerBorderNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBorderNormalBrush");
				return checkBoxInnerBorderNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the inner background of a <see cref="RibbonCheckBox"/> in its normal state.
		/// </summary>
		/// <value>The key identifying the brush used for the inner background of a <see cref="RibbonCheckBox"/> in its normal state.</value>
		public static System.Windows.ResourceKey CheckBoxInnerBackgroundNormalBrushKey {
			get {
				if (checkBoxInnerBackgroundNormalBrushKey == null) checkBoxInnerBackgroundNormalBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxInnerBackgroundNormalBrush");
				return checkBoxInnerBackgroundNormalBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the foreground of a <see cref="RibbonCheckBox"/>.
		/// </summary>
		/// <value>The key identifying the brush used for the foreground of a <see cref="RibbonCheckBox"/>.</value>
		public static System.Windows.ResourceKey CheckBoxForegroundBrushKey {
			get {
				if (checkBoxForegroundBrushKey == null) checkBoxForegroundBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxForegroundBrush");
				return checkBoxForegroundBrushKey;
			}
		}
		/// <summary>
		/// Returns the key identifying the brush used for the outer border of a <see cref="RibbonCheckBox"/> in its hover state.
		/// </summary>
		/// <value>The key identifying the brush used for the outer border of a <see cref="RibbonCheckBox"/> in its hover state.</value>
		public static System.Windows.ResourceKey CheckBoxOuterBorderHoverBrushKey {
			get {
				if (checkBoxOuterBorderHoverBrushKey == null) checkBoxOuterBorderHoverBrushKey = new System.Windows.ComponentResourceKey(typeof(Ribbon), "CheckBoxOuterBorderHoverBrush");
				return checkBoxOuterBorderHoverBrushKey;
			}
		}
	}
}
