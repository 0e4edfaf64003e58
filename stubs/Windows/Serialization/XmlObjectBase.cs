// Stand-in for the shared base library (not in the commit): base class of the XML layout objects.
using System.Globalization;
using System.Windows;

namespace QuaneniaSoftware.Windows.Serialization {
	/// <summary>
	/// Represents the base class for an object that is serialized to XML with the <see cref="System.Xml.Serialization.XmlSerializer"/>.
	/// </summary>
	public abstract class XmlObjectBase {

		/// <summary>
		/// Converts a point to invariant text <c>"x,y"</c>.
		/// </summary>
		/// <param name="value">The point.</param>
		/// <returns>The text, or null when there is no value.</returns>
		protected static string PointToString(Point? value) {
			if (!value.HasValue)
				return null;
			return value.Value.X.ToString("R", CultureInfo.InvariantCulture) + "," + value.Value.Y.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Converts invariant text <c>"x,y"</c> to a point.
		/// </summary>
		/// <param name="value">The text.</param>
		/// <returns>The point, or null when the text holds no point.</returns>
		protected static Point? StringToPoint(string value) {
			double x, y;
			if (!TryParsePair(value, out x, out y))
				return null;
			return new Point(x, y);
		}

		/// <summary>
		/// Converts a size to invariant text <c>"width,height"</c>.
		/// </summary>
		/// <param name="value">The size.</param>
		/// <returns>The text, or null when there is no value.</returns>
		protected static string SizeToString(Size? value) {
			if ((!value.HasValue) || (value.Value.IsEmpty))
				return null;
			return value.Value.Width.ToString("R", CultureInfo.InvariantCulture) + "," + value.Value.Height.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Converts invariant text <c>"width,height"</c> to a size.
		/// </summary>
		/// <param name="value">The text.</param>
		/// <returns>The size, or null when the text holds no valid size.</returns>
		protected static Size? StringToSize(string value) {
			double width, height;
			if ((!TryParsePair(value, out width, out height)) || (width < 0) || (height < 0))
				return null;
			return new Size(width, height);
		}

		private static bool TryParsePair(string value, out double first, out double second) {
			first = second = 0;
			if (string.IsNullOrEmpty(value))
				return false;
			string[] parts = value.Split(',');
			return (parts.Length == 2)
				&& double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out first)
				&& double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out second);
		}
	}
}
