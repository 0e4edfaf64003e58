using System;
using System.Windows;
using System.Windows.Data;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Implements a <see cref="IValueConverter"/> for shortening strings.
	/// </summary>
	/// <remarks>This is a framework-level class intended for internal use only and may change at any time.</remarks>
	[ValueConversion(typeof(string), typeof(string))]
	public class TitleConverter : IValueConverter {

		private int insertedAt;
		private int desiredSpace;
		private string patch;

		/// <summary>
		/// Converts a value into an alternate form.
		/// </summary>
		/// <returns>The converted value.</returns>
		/// <param name="value">The value to convert.</param>
		/// <param name="targetType">The type to convert the value to.</param>
		/// <param name="parameter">A user-defined value.</param>
		/// <param name="culture">The <see cref="System.Globalization.CultureInfo"/> to use during conversion.</param>
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			int desiredLength = this.insertedAt + this.desiredSpace;
			string stringToConvert = value as string;
			if (stringToConvert != null) {
				if (stringToConvert.Length > desiredLength)
					stringToConvert = stringToConvert.Substring(0, this.insertedAt) + this.patch + stringToConvert.Substring(stringToConvert.Length - this.desiredSpace);
			}
			return stringToConvert;
		}

		/// <summary>
		/// Converts a value into an alternate form.
		/// </summary>
		/// <returns>The converted value.</returns>
		/// <param name="value">The value to convert.</param>
		/// <param name="targetType">The type to convert the value to.</param>
		/// <param name="parameter">A user-defined value.</param>
		/// <param name="culture">The <see cref="System.Globalization.CultureInfo"/> to use during conversion.</param>
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Gets or sets the string that will be inserted between the prefix and suffix parts;.
		/// </summary>
		[Localizability(LocalizationCategory.NeverLocalize)]
		public string Patch {
			get { return this.patch; }
			set { this.patch = value; }
		}

		/// <summary>
		/// Gets or sets the number of characters before the "Patch".
		/// </summary>
		public int Prefix {
			get { return this.insertedAt; }
			set { this.insertedAt = value; }
		}

		/// <summary>
		/// Gets or sets the number of characters after the "Patch".
		/// </summary>
		public int Suffix {
			get { return this.desiredSpace; }
			set { this.desiredSpace = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TitleConverter"/> class.
		/// </summary>
		public TitleConverter() {
			this.patch = "...";
		}
	}
}
