namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents a <see cref="WizardWindow"/> title behavior option.
	/// </summary>
	public enum WizardWindowTitleBehavior {

		/// <summary>
		/// The title bar is hidden.
		/// </summary>
		None,

		/// <summary>
		/// The title bar text displays the title of the current page.
		/// </summary>
		PageTitle,

		/// <summary>
		/// The title bar text displays the caption of the current page.
		/// </summary>
		PageCaption,

		/// <summary>
		/// The title bar text displays some custom text that is specified by the developer.
		/// </summary>
		Custom
	}

} // Namespace
