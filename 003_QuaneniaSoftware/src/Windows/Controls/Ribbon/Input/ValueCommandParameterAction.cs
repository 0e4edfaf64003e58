namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Specifies the action a value command parameter is passed for.
	/// </summary>
	public enum ValueCommandParameterAction {
		/// <summary>The value is committed.</summary>
		Commit,
		/// <summary>The value is previewed.</summary>
		Preview,
		/// <summary>The preview of a value is cancelled.</summary>
		CancelPreview,
	}

}
