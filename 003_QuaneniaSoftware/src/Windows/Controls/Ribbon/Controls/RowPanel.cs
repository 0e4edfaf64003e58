using System;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a panel of a <see cref="Group"/> that lays its children out in one row, or in two rows when the group is not large.
	/// </summary>
	public class RowPanel : Panel, IVariantControl {

		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(RowPanel));

		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(RowPanel), new FrameworkPropertyMetadata(VariantSize.Large, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>
		/// Gets or sets the context of the panel.
		/// </summary>
		public ControlContext Context {
			get { return (ControlContext)this.GetValue(ContextProperty); }
			set { this.SetValue(ContextProperty, value); }
		}

		/// <summary>
		/// Gets or sets the variant size of the panel.
		/// </summary>
		public VariantSize VariantSize {
			get { return (VariantSize)this.GetValue(VariantSizeProperty); }
			set { this.SetValue(VariantSizeProperty, value); }
		}

		private int RowCount {
			get { return ((this.VariantSize == VariantSize.Large) || (this.InternalChildren.Count < 2)) ? 1 : 2; }
		}

		/// <summary>
		/// Measures the children in their rows.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			int rowCount = this.RowCount;
			int perRow = (this.InternalChildren.Count + rowCount - 1) / Math.Max(1, rowCount);
			double[] rowWidths = new double[rowCount];
			double[] rowHeights = new double[rowCount];
			for (int index = 0; index < this.InternalChildren.Count; index++) {
				UIElement child = this.InternalChildren[index];
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				int row = (perRow > 0) ? Math.Min(rowCount - 1, index / perRow) : 0;
				rowWidths[row] += child.DesiredSize.Width;
				rowHeights[row] = Math.Max(rowHeights[row], child.DesiredSize.Height);
			}
			double width = 0, height = 0;
			for (int row = 0; row < rowCount; row++) {
				width = Math.Max(width, rowWidths[row]);
				height += rowHeights[row];
			}
			return new Size(width, height);
		}

		/// <summary>
		/// Arranges the children in their rows.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			int rowCount = this.RowCount;
			int perRow = (this.InternalChildren.Count + rowCount - 1) / Math.Max(1, rowCount);
			double rowHeight = finalSize.Height / rowCount;
			double left = 0;
			int currentRow = 0;
			for (int index = 0; index < this.InternalChildren.Count; index++) {
				UIElement child = this.InternalChildren[index];
				int row = (perRow > 0) ? Math.Min(rowCount - 1, index / perRow) : 0;
				if (row != currentRow) {
					currentRow = row;
					left = 0;
				}
				child.Arrange(new Rect(left, row * rowHeight + (rowHeight - child.DesiredSize.Height) / 2, child.DesiredSize.Width, child.DesiredSize.Height));
				left += child.DesiredSize.Width;
			}
			return finalSize;
		}

	}

}
