namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Specifies the size variant in which a control is displayed.
	/// </summary>
	public enum VariantSize {
		/// <summary>The control is collapsed.</summary>
		Collapsed = 0,
		/// <summary>The control is small.</summary>
		Small = 1,
		/// <summary>The control is of medium size.</summary>
		Medium = 2,
		/// <summary>The control is large.</summary>
		Large = 3,
	}

}
