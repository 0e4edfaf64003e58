namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Provides the variant size and context of a control.
	/// </summary>
	public interface IVariantControl {

		/// <summary>
		/// Gets or sets the context of the control.
		/// </summary>
		ControlContext Context { get; set; }

		/// <summary>
		/// Gets or sets the variant size of the control.
		/// </summary>
		VariantSize VariantSize { get; set; }

	}

}
