namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Provides the checked state of a source to the handler of a command and takes it back from it.
	/// </summary>
	public interface ICheckableCommandParameter {

		/// <summary>
		/// Gets or sets whether a handler has handled the parameter; the source then takes <see cref="IsChecked"/> back.
		/// </summary>
		bool Handled { get; set; }

		/// <summary>
		/// Gets or sets the checked state.
		/// </summary>
		bool? IsChecked { get; set; }

	}

	/// <summary>
	/// Represents a command parameter that carries a checked state.
	/// </summary>
	public class CheckableCommandParameter : ICheckableCommandParameter {

		/// <summary>
		/// Gets or sets whether a handler has handled the parameter.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Gets or sets the checked state.
		/// </summary>
		public bool? IsChecked { get; set; }

	}

}
