namespace QuaneniaSoftware.Windows.Controls.Ribbon {

	/// <summary>
	/// Provides the label of a control.
	/// </summary>
	public interface IHasLabel {

		/// <summary>
		/// Gets the label of the control.
		/// </summary>
		string Label { get; }

	}

}
