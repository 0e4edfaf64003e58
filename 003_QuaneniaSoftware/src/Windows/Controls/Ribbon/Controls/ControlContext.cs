namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Specifies the context in which a control is displayed.
	/// </summary>
	public enum ControlContext {
		/// <summary>The control has no particular context.</summary>
		None,
		/// <summary>The control is an item of a menu.</summary>
		MenuItem,
		/// <summary>The control is an item of a status bar.</summary>
		StatusBarItem,
		/// <summary>The control is a group of a tab.</summary>
		RibbonTabGroup,
		/// <summary>The control is an item of a group.</summary>
		RibbonTabGroupItem,
		/// <summary>The control is an item of a stack panel within a group.</summary>
		RibbonTabGroupStackPanelItem,
	}

}
