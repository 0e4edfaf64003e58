namespace QuaneniaSoftware.Windows.Controls.Ribbon.Customization {

	/// <summary>
	/// Specifies the kind of a control referenced by a <see cref="RibbonControlReference"/>.
	/// </summary>
	public enum CommonControlType {
		/// <summary>Another kind of control.</summary>
		Other,
		/// <summary>A button.</summary>
		Button,
		/// <summary>A check box.</summary>
		CheckBox,
		/// <summary>A combo box.</summary>
		ComboBox,
		/// <summary>A group.</summary>
		Group,
		/// <summary>A popup button.</summary>
		PopupButton,
		/// <summary>A radio button.</summary>
		RadioButton,
		/// <summary>A split button.</summary>
		SplitButton,
		/// <summary>A text box.</summary>
		TextBox,
	}

}
