namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents the type of a <see cref="WizardPage"/> and how the view is styled by default.
	/// </summary>
	public enum WizardPageType {

		/// <summary>
		/// When in extended view, the area behind the wizard page renders with the default background color.
		/// </summary>
		Blank,
		/// <summary>
		/// When in extended view, a placeholder shell area is rendered around the content of the <see cref="WizardPage"/>.
		/// </summary>
		Interior,

		/// <summary>
		/// When in extended view, the area behind the wizard page renders with an exterior background image.
		/// </summary>
		Exterior
	}
}
