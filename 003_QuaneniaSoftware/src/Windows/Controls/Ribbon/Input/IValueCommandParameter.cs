using System;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Provides a value to the handler of a command and takes an updated value back from it.
	/// </summary>
	public interface IValueCommandParameter {

		/// <summary>
		/// Gets or sets the action for which the command is executed.
		/// </summary>
		ValueCommandParameterAction Action { get; set; }

		/// <summary>
		/// Gets or sets the exception that occurred while converting the value, if any.
		/// </summary>
		Exception ConversionException { get; set; }

		/// <summary>
		/// Gets or sets whether a handler has handled the parameter; the source then takes <see cref="UpdatedValue"/> back.
		/// </summary>
		bool Handled { get; set; }

		/// <summary>
		/// Gets or sets the value being previewed.
		/// </summary>
		object PreviewValue { get; set; }

		/// <summary>
		/// Gets or sets the value a handler gives back to the source.
		/// </summary>
		object UpdatedValue { get; set; }

		/// <summary>
		/// Gets or sets the value of the source.
		/// </summary>
		object Value { get; set; }

	}

}
