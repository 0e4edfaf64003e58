using System;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Represents a command parameter that carries an object value.
	/// </summary>
	public class ObjectValueCommandParameter : IValueCommandParameter {

		/// <summary>
		/// Gets or sets the action for which the command is executed.
		/// </summary>
		public ValueCommandParameterAction Action { get; set; }

		/// <summary>
		/// Gets or sets the exception that occurred while converting the value, if any.
		/// </summary>
		public Exception ConversionException { get; set; }

		/// <summary>
		/// Gets or sets whether a handler has handled the parameter.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Gets or sets the value being previewed.
		/// </summary>
		public object PreviewValue { get; set; }

		/// <summary>
		/// Gets or sets the value a handler gives back to the source.
		/// </summary>
		public object UpdatedValue { get; set; }

		/// <summary>
		/// Gets or sets the value of the source.
		/// </summary>
		public virtual object Value { get; set; }

	}

}
