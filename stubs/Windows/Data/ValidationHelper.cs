// Stand-in for the shared base library (not in the commit): value validators for dependency property registration.
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Data {
	/// <summary>
	/// Provides <see cref="ValidateValueCallback"/> methods for dependency properties.
	/// </summary>
	public static class ValidationHelper {

		/// <summary>
		/// Converts a boxed number (double, int, ...) to a double; returns false for a non-number.
		/// </summary>
		private static bool TryGetDouble(object value, out double result) {
			if (value is double) {
				result = (double)value;
				return true;
			}
			if (value is IConvertible && !(value is string) && !(value is bool) && !(value is char) && !(value is DateTime)) {
				result = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
				return true;
			}
			result = double.NaN;
			return false;
		}

		/// <summary>
		/// Returns whether the value is a number that is zero or positive (not NaN nor infinite).
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>true if the value is valid; otherwise false.</returns>
		public static bool ValidateDoubleIsPositive(object value) {
			double number;
			return TryGetDouble(value, out number) && number >= 0 && !double.IsPositiveInfinity(number);
		}

		/// <summary>
		/// Returns whether the value is NaN or a number that is zero or positive.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>true if the value is valid; otherwise false.</returns>
		public static bool ValidateDoubleIsPositiveOrNaN(object value) {
			double number;
			return TryGetDouble(value, out number) && (double.IsNaN(number) || (number >= 0 && !double.IsPositiveInfinity(number)));
		}

		/// <summary>
		/// Returns whether the value is a number from 0 to 1.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>true if the value is valid; otherwise false.</returns>
		public static bool ValidateDoubleIsPercentage(object value) {
			double number;
			return TryGetDouble(value, out number) && number >= 0 && number <= 1;
		}

		/// <summary>
		/// Returns whether the value is a <see cref="Duration"/> with a time span that is zero or positive.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <returns>true if the value is valid; otherwise false.</returns>
		public static bool ValidateDurationIsPositiveTimeSpan(object value) {
			if (!(value is Duration))
				return false;
			Duration duration = (Duration)value;
			return duration.HasTimeSpan && duration.TimeSpan >= TimeSpan.Zero;
		}

		/// <summary>
		/// Returns whether the value is an <see cref="int"/> greater than or equal to a minimum.
		/// </summary>
		/// <param name="value">The value to check.</param>
		/// <param name="minimum">The minimum.</param>
		/// <returns>true if the value is valid; otherwise false.</returns>
		public static bool ValidateInt32IsGreaterThanOrEqual(object value, int minimum) {
			return (value is int) && ((int)value >= minimum);
		}
	}
}
