using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using QuaneniaSoftware.Properties.Shared;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	/// <summary>The panel that supports grid-based list boxes.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherGridListBoxPanel : Panel {

		private int maximumColumns;
		private int hiddenCount;
		private Size itemSize;
		private int maximumRows;
		private int visibilityIndex;
		private int visibleCount;

		/// <summary>
		/// Positions child elements and determines a size for a 
		/// <see cref="T:System.Windows.Controls.Panel" />. Panels derived from
		/// <see cref="T:System.Windows.Controls.Panel" /> must implement this method to define the
		/// size that they assume to their parent object.
		/// </summary>
		/// <param name="finalSize">
		/// The final area within the parent that this object should use to arrange itself and
		/// its children.
		/// </param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		/// <altsee cref="T:System.Windows.Controls.Panel" />
		protected override Size ArrangeOverride(Size finalSize) {
			int count;

			SwitcherGridListBox switcherGridListBox = (SwitcherGridListBox)VisualTreeHelperExtended.GetAncestor(this, typeof(SwitcherGridListBox));
			if (switcherGridListBox == null) return new Size();

			UIElement child;
			count = InternalChildren.Count;
			double x = 0.0;
			double y = 0.0;
			for (int index = 0; index < count; index++) {
				child = InternalChildren[index];

				if ((index < this.visibilityIndex) || (index >= this.visibilityIndex + this.visibleCount)) {
					child.Opacity = 0;
					child.Arrange(new Rect());
				}
				else {
					child.Opacity = 1;

					int offset = index - this.visibilityIndex;

					// Take into account that when CanScrollUp == true (which means that we will draw the up arrow at the
					// top), we need an additional row to make room
					if (switcherGridListBox.CanScrollUp) offset++;

					int i = offset / this.maximumRows;
					int j = offset % this.maximumRows;

					x = i * this.itemSize.Width;
					y = j * this.itemSize.Height;

					child.Arrange(new Rect(x, y, this.itemSize.Width, this.itemSize.Height));
				}
			}

			return new Size(this.itemSize.Width * this.maximumColumns, this.itemSize.Height * this.maximumRows);
		}

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		internal int Columns {
			get {
				return this.maximumColumns;
			}
		}

		/// <summary>
		/// Measures the child elements of a <see cref="T:System.Windows.Controls.Panel" /> in anticipation of arranging them during the
		/// <see cref="M:System.Windows.Controls.Panel.ArrangeOverride(System.Windows.Size)" /> pass.
		/// </summary>
		/// <param name="availableSize">
		/// A <see cref="T:System.Windows.Size" /> value that represents the size that is available to the
		/// child elements.
		/// </param>
		/// <returns>The desired size of the <see cref="T:System.Windows.Controls.Panel" />.</returns>
		/// <altsee cref="T:System.Windows.Controls.Panel" />
		protected override Size MeasureOverride(Size availableSize) {
			this.itemSize = new Size(0, 0);
			IEnumerator enumerator = InternalChildren.GetEnumerator();
			try {
				Size currentSize;
				while (enumerator.MoveNext()) {
					UIElement child = (UIElement)enumerator.Current;
					child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
					currentSize = child.DesiredSize;
					this.itemSize.Width = Math.Ceiling(Math.Max(itemSize.Width, currentSize.Width));
					this.itemSize.Height = Math.Ceiling(Math.Max(itemSize.Height, currentSize.Height));
				}
			}
			finally {
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null) disposable.Dispose();
			}

			SwitcherGridListBox switcherGridListBox = (SwitcherGridListBox)VisualTreeHelperExtended.GetAncestor(this, typeof(SwitcherGridListBox));
			if (switcherGridListBox == null) return new Size();

			switcherGridListBox.ItemWidth = this.itemSize.Width;
			switcherGridListBox.ItemHeight = this.itemSize.Height;
			
			int count = InternalChildren.Count;
			int availableRows = Math.Min(DockingUtilities.ToIntSafe(availableSize.Height / this.itemSize.Height), count);
			this.maximumRows = Math.Max(Math.Min(availableRows, switcherGridListBox.MaxRows), 1);
			this.maximumColumns = Math.Max(Math.Min((int)Math.Ceiling((count - 1) / (double)this.maximumRows), switcherGridListBox.MaxColumns), 1);
			this.visibleCount = Math.Min(this.maximumColumns * this.maximumRows, count);
			this.hiddenCount = Math.Max(count - this.visibleCount, 0);
			this.visibilityIndex = Math.Min(this.hiddenCount, Math.Max(0, this.visibilityIndex));
			switcherGridListBox.CanScrollUp = visibilityIndex > 0;
			switcherGridListBox.CanScrollDown = (this.visibilityIndex < this.hiddenCount);

			if (switcherGridListBox.CanScrollUp) {
				this.visibilityIndex++;
				this.visibleCount--;
			}

			if (switcherGridListBox.CanScrollDown) this.visibleCount--;

			this.visibleCount = Math.Max(this.visibleCount, 0);

			return new Size(this.itemSize.Width * this.maximumColumns, this.itemSize.Height * this.maximumRows);
		}

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		internal int Rows {
			get {
				return this.maximumRows;
			}
		}

		/// <summary>
		/// Gets or sets the index of the first item that should be visible.
		/// </summary>
		internal int VisibilityIndex {
			get {
				return this.visibilityIndex;
			}
			set {
				if (this.visibilityIndex != value) {
					this.visibilityIndex = value;
					InvalidateMeasure();
				}
			}
		}

		/// <summary>
		/// Gets the number of visible items.
		/// </summary>
		internal int VisibleItemsCount {
			get {
				return this.visibleCount;
			}
		}
	}
}
