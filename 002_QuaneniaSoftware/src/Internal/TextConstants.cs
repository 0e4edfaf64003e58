namespace QuaneniaSoftware.Internal {
	/// <summary>
	/// Holds the default texts of the Navigation controls.
	/// </summary>
	internal static class TextConstants {
		/// <summary>The default <see cref="QuaneniaSoftware.Windows.Controls.Navigation.NavigationBar.Title"/>.</summary>
		internal const string DefaultTitleText = "Navigation Pane";
	}
}
