namespace QuaneniaSoftware.Products.Ribbon {
	/// <summary>
	/// Specifies the names of the localized strings of the Ribbon.
	/// </summary>
	public enum SRName {
		/// <summary>
		/// The message of the exception thrown for a customization source location that is not supported.
		/// </summary>
		RibbonUnsupportedCustomizationSourceLocation,
		/// <summary>
		/// The tool tip prefix of a darker shade in a color picker gallery.
		/// </summary>
		UIColorPickerGalleryItemShadeDarkerToolTip,
		/// <summary>
		/// The tool tip prefix of a lighter shade in a color picker gallery.
		/// </summary>
		UIColorPickerGalleryItemShadeLighterToolTip,
		/// <summary>
		/// The text of the Quick Access ToolBar customization category of the application menu.
		/// </summary>
		UICustomizeQatApplicationMenuText,
		/// <summary>
		/// The separator between a contextual tab group's label and a tab's label.
		/// </summary>
		UICustomizeQatContextSeparator,
		/// <summary>
		/// The suffix that follows a tab's label in a customization category.
		/// </summary>
		UICustomizeQatContextSuffix,
		/// <summary>
		/// The text of a separator in the Quick Access ToolBar customization.
		/// </summary>
		UICustomizeQatSeparatorText,
		/// <summary>
		/// The text that ends the label of a tab's customization category.
		/// </summary>
		UICustomizeQatTabText,
		/// <summary>
		/// The default header of a recent document menu.
		/// </summary>
		UIRecentDocumentListHeaderText,
		/// <summary>
		/// The percent symbol.
		/// </summary>
		UISymbolPercent,
		/// <summary>
		/// The automation name of a tab strip.
		/// </summary>
		UITabStripAutomationName,
	}
}
