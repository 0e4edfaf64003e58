namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Specifies how the items of a <see cref="StackPanel"/> are sized for the panel's variant size.
	/// </summary>
	public enum StackPanelItemVariantBehavior {
		/// <summary>The default behavior.</summary>
		Default,
		/// <summary>Large, then medium when the panel is medium.</summary>
		LargeThenMediumWhenMedium,
		/// <summary>Large, then medium when the panel is small.</summary>
		LargeThenMediumWhenSmall,
		/// <summary>Large, then small when the panel is medium.</summary>
		LargeThenSmallWhenMedium,
		/// <summary>Large, then small when the panel is small.</summary>
		LargeThenSmallWhenSmall,
		/// <summary>Medium, then small when the panel is medium.</summary>
		MediumThenSmallWhenMedium,
		/// <summary>Medium, then small when the panel is small.</summary>
		MediumThenSmallWhenSmall,
		/// <summary>Always large.</summary>
		AlwaysLarge,
		/// <summary>Always medium.</summary>
		AlwaysMedium,
		/// <summary>Always small.</summary>
		AlwaysSmall,
	}

	/// <summary>
	/// Specifies the alignment of the items within a row of a <see cref="StackPanel"/>.
	/// </summary>
	public enum StackPanelRowAlignment {
		/// <summary>The items are aligned to the top.</summary>
		Top,
		/// <summary>The items are centered.</summary>
		Center,
	}

}
