/*
 * Records the child's natural size while measuring, then after arranging compares the arranged
 * size with it and reports the result through IsTruncated. Measure runs before arrange, so the
 * recorded size is current when the comparison is made.
 */
namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using QuaneniaSoftware;

	/// <summary>
	/// Provides truncation support for a child element.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TruncationDecorator : Decorator {

		/// <summary>
		/// Child's size when measured with unlimited space, or an empty size when there is no
		/// child.
		/// </summary>
		private Size _childDesiredSize;

		/// <summary>
		/// Identifies the <see cref="IsTruncated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTruncatedProperty = DependencyProperty.Register("IsTruncated", typeof(bool), typeof(TruncationDecorator), new FrameworkPropertyMetadata(false));

		/// <inheritdoc />
		protected override Size ArrangeOverride(Size finalSize) {
			bool isTruncated;
			Size returnSize = base.ArrangeOverride(finalSize);

			if (Child != null) {
				// For example, an arranged width of 120 against a natural width of 200 sets
				// truncation.
				isTruncated = (returnSize.Width < _childDesiredSize.Width) || (returnSize.Height < _childDesiredSize.Height);
			}
			else {
				isTruncated = false;
			}

			if (IsTruncated != isTruncated)
				IsTruncated = isTruncated;

			return returnSize;
		}

		/// <summary>
		/// Gets or sets whether the child has been truncated.
		/// </summary>
		public bool IsTruncated {
			get { return (bool)GetValue(IsTruncatedProperty); }
			set { SetValue(IsTruncatedProperty, value); }
		}

		/// <inheritdoc />
		protected override Size MeasureOverride(Size constraint) {
			if (Child != null) {
				Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				// Saved here because the base measure below measures the child again under the
				// real constraint and replaces DesiredSize.
				_childDesiredSize = Child.DesiredSize;
			}
			else
				_childDesiredSize = new Size();

			return base.MeasureOverride(constraint);
		}

	}
}
