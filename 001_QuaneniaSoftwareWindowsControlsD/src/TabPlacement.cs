namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Specifies where the tabs of document windows are placed.
	/// </summary>
	public enum TabPlacement {

		/// <summary>The tabs are placed above the content.</summary>
		Top,

		/// <summary>The tabs are placed below the content.</summary>
		Bottom,

	}

}
