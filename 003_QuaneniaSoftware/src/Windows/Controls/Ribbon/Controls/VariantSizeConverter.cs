using System;
using System.Globalization;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Converts the variant size of a <see cref="Group"/> to the variant size of its panels and galleries: a collapsed group shows them large in its popup.
	/// </summary>
	public class VariantSizeConverter : IValueConverter {

		/// <summary>
		/// Converts the variant size of a group to the variant size of an item.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if ((value is VariantSize) && ((VariantSize)value == VariantSize.Collapsed))
				return VariantSize.Large;
			return value;
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}

	}

}
