namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Specifies how an item of a <see cref="ColorPickerGallery"/> is laid out.
	/// </summary>
	public enum ColorPickerGalleryItemLayoutBehavior {
		/// <summary>The item is laid out on its own.</summary>
		Default,
		/// <summary>Shades of the item's color are generated below it.</summary>
		Shaded,
		/// <summary>The item starts a group of shades.</summary>
		GroupStart,
		/// <summary>The item is inside a group of shades.</summary>
		GroupInner,
		/// <summary>The item ends a group of shades.</summary>
		GroupEnd,
	}

}
