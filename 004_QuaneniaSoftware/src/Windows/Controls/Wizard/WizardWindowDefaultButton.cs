namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents a default button option for a <see cref="WizardWindow"/>.
	/// </summary>
	public enum WizardWindowDefaultButton {

		/// <summary>
		/// Neither button is enabled.
		/// </summary>
		None,

		/// <summary>
		/// The Next button is enabled.
		/// </summary>
		Next,
		
		/// <summary>
		/// The Finish button is enabled.
		/// </summary>
		Finish,
		
		/// <summary>
		/// The Finish button is initially enabled and then changes to Next button when the wizard progresses.
		/// </summary>
		FinishThenNext,
		
		/// <summary>
		/// The Next button is initially enabled an then changes to Finish button when the wizard cannot progress.
		/// </summary>
		NextThenFinish
	}

} // Namespace
