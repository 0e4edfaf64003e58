namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents a Cancel button option for a <see cref="WizardWindow"/>.
	/// </summary>
	public enum WizardWindowCancelButton {

		/// <summary>
		/// The Cancel button is hidden.
		/// </summary>
		None,

		/// <summary>
		/// The Cancel button is visible.
		/// </summary>
		Cancel
	}

} // Namespace
