using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the internal tab surface of a <see cref="ToolWindowTabbedMdiHost"/>.
	/// </summary>
	/// <remarks>This is a framework-level class intended for internal use only and may change at any time.</remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowTabPanel : Panel {
		static readonly DependencyProperty actualWidthProperty = DependencyProperty.RegisterAttached("ActualWidth", typeof(double), typeof(ToolWindowTabPanel), new FrameworkPropertyMetadata(0d));

		private static double GetActualWidth(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (double)obj.GetValue(actualWidthProperty);
		}

		private static void SetActualWidth(DependencyObject obj, double value) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			obj.SetValue(actualWidthProperty, value);
		}

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size. 
		/// </summary>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		/// <param name="finalSize">The final area within the parent where the panel must arrange itself and its children.</param>
		protected override Size ArrangeOverride(Size finalSize) {
			UIElement child;
			Rect arrangeRect;

			double left = 0;
			foreach (UIElement tempLoopVar_child in InternalChildren) {
				child = tempLoopVar_child;
				if (child.Visibility == Visibility.Collapsed)
					continue;
				arrangeRect = new Rect(left, 0, GetActualWidth(child), finalSize.Height);
				child.Arrange(arrangeRect);
				left += arrangeRect.Width;
			}

			return finalSize;
		}

		/// <summary>
		/// When overridden in a derived class, measures the size in layout required for child elements and determines a size for the object. 
		/// </summary>
		/// <returns>
		/// The size that the object determines is appropriate as it parents its child elements.
		/// </returns>
		/// <param name="availableSize">The available size that the parent element can give the child elements.</param>
		protected override Size MeasureOverride(Size availableSize) {
			double maxHeight = 0;
			double desiredWidth = 0;
			int count = 0;
			foreach (UIElement child in InternalChildren) {
				if (child.Visibility == Visibility.Collapsed)
					continue;
				count++;
				child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
				Size childDesiredSize = child.DesiredSize;
				childDesiredSize.Width = Math.Ceiling(childDesiredSize.Width);
				childDesiredSize.Height = Math.Ceiling(childDesiredSize.Height);
				desiredWidth += childDesiredSize.Width;
				if (maxHeight < childDesiredSize.Height)
					maxHeight = childDesiredSize.Height;
			}

			// Subtract - added here to allow for slight difference in calculation
			availableSize.Width = Math.Max(0, availableSize.Width - 1);

			if ((desiredWidth > availableSize.Width) && (count > 0)) {
				double equalWidth = Math.Floor(availableSize.Width / count);
				double surplusWidth = 0;
				double surplusWidthPer = 0;
				int surplusWidthCount = 0;

				double[] childWidths = new double[this.InternalChildren.Count];

				int index = 0;
				foreach (UIElement child in InternalChildren) {
					if (child.Visibility != Visibility.Collapsed) {
						double measuredItemWidth = Math.Ceiling(child.DesiredSize.Width);
						childWidths[index] = measuredItemWidth;

						if (measuredItemWidth > equalWidth) {
							childWidths[index] = equalWidth;
							surplusWidthCount++;
						}
						else {
							surplusWidth += equalWidth - childWidths[index];
						}
					}
					index++;
				}

				if (surplusWidthCount > 0)
					surplusWidthPer = Math.Floor(surplusWidth / surplusWidthCount);

				double runningWidth = 0;

				for (int i = 0; i < InternalChildren.Count; i++) {
					UIElement child = InternalChildren[i];
					if (child.Visibility == Visibility.Collapsed)
						continue;

					if (child.DesiredSize.Width > childWidths[i]) {
						if (--surplusWidthCount != 0) {
							// Add on left over width
							childWidths[i] += surplusWidthPer;
						}
						else {
							// The last shortened child gets whatever width remains
							for (int j = i + 1; j < InternalChildren.Count; j++) {
								if (InternalChildren[j].Visibility != Visibility.Collapsed)
									runningWidth += childWidths[j];
							}
							childWidths[i] = availableSize.Width - runningWidth;
						}
					}

					runningWidth += childWidths[i];
					SetActualWidth(child, childWidths[i]);
					child.Measure(new Size(childWidths[i], maxHeight));
				}
			}
			else {
				foreach (UIElement child in InternalChildren) {
					if (child.Visibility != Visibility.Collapsed)
						SetActualWidth(child, child.DesiredSize.Width);
				}
			}

			return new Size(desiredWidth, maxHeight);
		}
	}
}
