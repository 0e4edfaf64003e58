namespace QuaneniaSoftware.Windows.Controls.Wizard {
	/// <summary>
	/// Represents how a linked portion of the page sequence behaves.
	/// </summary>
	public enum WizardPageSequenceType {

		/// <summary>
		/// The page sequence is a normal type, where a user can backtrack across the full sequence.
		/// </summary>
		Normal,

		/// <summary>
		/// The page sequence is a stack type, where the user cannot backtrack past the sequence once forward progress is made.
		/// </summary>
		Stack
	}
}
