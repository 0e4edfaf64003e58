using System;
using System.Globalization;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Represents a command parameter that carries a string value.
	/// </summary>
	public class StringValueCommandParameter : ObjectValueCommandParameter {

		private string value;

		/// <summary>
		/// Gets or sets the value of the source, as a string.
		/// </summary>
		public override object Value {
			get { return this.value; }
			set { this.value = Convert.ToString(value, CultureInfo.CurrentCulture); }
		}

	}

}
