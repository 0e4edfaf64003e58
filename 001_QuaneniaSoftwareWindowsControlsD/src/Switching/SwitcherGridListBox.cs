using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using QuaneniaSoftware.Properties.Shared;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	/// <summary>Implements a grid-based list box used for keyboard and mouse switching.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherGridListBox : SwitcherListBox {

		private static readonly DependencyPropertyKey canScrollUpPropertyKey = DependencyProperty.RegisterReadOnly(AmbientProperties.PropertyNamePrefix + "CanScrollUp", typeof(bool), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey canScrollDownPropertyKey = DependencyProperty.RegisterReadOnly(AmbientProperties.PropertyNamePrefix + "CanScrollDown", typeof(bool), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey itemHeightPropertyKey = DependencyProperty.RegisterReadOnly(AmbientProperties.PropertyNamePrefix + "ItemHeight", typeof(double), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata((double)20));
		private static readonly DependencyPropertyKey itemWidthPropertyKey = DependencyProperty.RegisterReadOnly(AmbientProperties.PropertyNamePrefix + "ItemWidth", typeof(double), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata((double)180));
		/// <summary>Identifies the <see cref="SwitcherGridListBox.CanScrollDown"/> dependency property.</summary>
		public static readonly DependencyProperty CanScrollDownProperty = canScrollDownPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="SwitcherGridListBox.CanScrollUp"/> dependency property.</summary>
		public static readonly DependencyProperty CanScrollUpProperty = canScrollUpPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="SwitcherGridListBox.ItemHeight"/> dependency property.</summary>
		public static readonly DependencyProperty ItemHeightProperty = itemHeightPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="SwitcherGridListBox.ItemWidth"/> dependency property.</summary>
		public static readonly DependencyProperty ItemWidthProperty = itemWidthPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="SwitcherGridListBox.MaxColumns"/> dependency property.</summary>
		public static readonly DependencyProperty MaxColumnsProperty = DependencyProperty.Register(AmbientProperties.PropertyNamePrefix + "MaxColumns", typeof(int), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(1), ValidateMaxColumns);
		/// <summary>Identifies the <see cref="SwitcherGridListBox.MaxRows"/> dependency property.</summary>
		public static readonly DependencyProperty MaxRowsProperty = DependencyProperty.Register(AmbientProperties.PropertyNamePrefix + "MaxRows", typeof(int), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(15), ValidateMaxRows);

		/// <summary>
		/// Executes when the line down command is invoked.
		/// </summary>
		/// <param name="sender">The object where the command was invoked.</param>
		/// <param name="e">Event data for the event.</param>
		private static void OnHorizontalOffsetChangeCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectLastVisible();
			listBox.SelectNext();
			e.Handled = true;
		}

		/// <summary>Performed when the <see cref="UIElement.PreviewMouseLeftButtonUp"/> event was detected.</summary>
		/// <param name="e">A <see cref="MouseButtonEventArgs"/> that contains the event data.</param>
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnPreviewMouseLeftButtonUp(e);
			if (e.Handled) return;

			if (this.SelectedIndex == -1) return;

			// Ensure it's the correct index
			ListBoxItem listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as ListBoxItem;

			if (listBoxItem == null) return;
			if (!VisualTreeHelperExtended.IsMouseOver(listBoxItem, e)) return;

			Switcher switcher = this.TemplatedParent as Switcher;
			if (switcher == null) return;

			switcher.Close();
		}

		/// <summary>
		/// Executes when the line up command is invoked.
		/// </summary>
		/// <param name="sender">The object where the command was invoked.</param>
		/// <param name="e">Event data for the event.</param>
		private static void OnVerticalOffsetChangeCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectFirstVisible();
			listBox.SelectPrevious();
			e.Handled = true;
		}
		/// <summary>
		/// Ensures that the selected item is visible.
		/// </summary>
		internal override void EnsureSelectionVisibility() {
			SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
			if (itemsPanel == null) return;
			if (itemsPanel.VisibleItemsCount <= 0) return;

			if (this.SelectedIndex < itemsPanel.VisibilityIndex) {
				itemsPanel.VisibilityIndex = this.SelectedIndex;
			}
			else if (this.SelectedIndex > itemsPanel.VisibilityIndex + (itemsPanel.VisibleItemsCount - 1)) {
				itemsPanel.VisibilityIndex = this.SelectedIndex - itemsPanel.VisibleItemsCount + 1;
			}

			if ((this.SelectedIndex == itemsPanel.VisibilityIndex) && (this.CanScrollUp)) {
				itemsPanel.VisibilityIndex -= 1;
			}

			if ((this.SelectedIndex == itemsPanel.VisibilityIndex + itemsPanel.VisibleItemsCount) && (this.CanScrollDown)) {
				itemsPanel.VisibilityIndex += 1;
			}
		}

		/// <summary>
		/// Returns the location of the selected item for arrow placment.
		/// </summary>
		internal Point GetSelectedCellPosition() {
			SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
			if (itemsPanel == null) return new Point(-1, -1);

			int index = SelectedIndex;
			if (index < itemsPanel.VisibilityIndex) return new Point(-1, -1);
			if (index >= itemsPanel.VisibilityIndex + itemsPanel.VisibleItemsCount) return new Point(-1, -1);

			int offset = index - itemsPanel.VisibilityIndex;

			// Take into account that when CanScrollUp == true (which means that we will draw the up arrow at the
			// top), we need an additional row to make room
			// Same code is used in panel arrangement code
			if (CanScrollUp) offset++;

			int c = offset / itemsPanel.Rows;
			int r = offset % itemsPanel.Rows;

			return new Point(c, r);
		}

		/// <summary>
		/// Invalidates the list box.
		/// </summary>
		internal override void Invalidate() {
			InvalidateMeasure();
		}

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherGridListBox() {
			// Create commands
			CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new CommandBinding(ScrollBar.LineDownCommand, OnHorizontalOffsetChangeCommandExecuted));
			CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new CommandBinding(ScrollBar.LineUpCommand, OnVerticalOffsetChangeCommandExecuted));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(typeof(SwitcherGridListBox)));
			ItemsPanelProperty.OverrideMetadata(typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(SwitcherGridListBoxPanel)))));
		}

		/// <summary>
		/// Validates the value of the <see cref="MaxColumns"/> property.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>A value indicating whether the value is valid.</returns>
		private static bool ValidateMaxColumns(object value) {
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 1);
		}

		/// <summary>
		/// Validates the value of the <see cref="MaxRows"/> property.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>A value indicating whether the value is valid.</returns>
		private static bool ValidateMaxRows(object value) {
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 3);
		}

		/// <summary>
		/// Gets the items panel of the list box.
		/// </summary>
		private SwitcherGridListBoxPanel ItemsPanelInstance {
			get {
				return VisualTreeHelperExtended.GetFirstDescendant(this, typeof(SwitcherGridListBoxPanel)) as SwitcherGridListBoxPanel;
			}
		}

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		internal int Columns {
			get {
				SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
				if (itemsPanel == null) return 1;
				return itemsPanel.Columns;
			}
		}

		/// <summary>
		/// Gets or sets whether you can scroll down.
		/// </summary>
		public bool CanScrollDown {
			get {
				return (bool)GetValue(CanScrollDownProperty);
			}
			internal set {
				SetValue(canScrollDownPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets or sets whether you can scroll up.
		/// </summary>
		public bool CanScrollUp {
			get {
				return (bool)GetValue(CanScrollUpProperty);
			}
			internal set {
				SetValue(canScrollUpPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets or sets the height of each indidivual item.
		/// </summary>
		public double ItemHeight {
			get {
				return (double)GetValue(ItemHeightProperty);
			}
			internal set {
				SetValue(itemHeightPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets or sets the width of each indidivual item.
		/// </summary>
		public double ItemWidth {
			get {
				return (double)GetValue(ItemWidthProperty);
			}
			internal set {
				SetValue(itemWidthPropertyKey, value);
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of columns that will appear in the list box.
		/// </summary>
		public int MaxColumns {
			get {
				return (int)GetValue(MaxColumnsProperty);
			}
			set {
				SetValue(MaxColumnsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of rows that will appear in the list box.
		/// </summary>
		public int MaxRows {
			get {
				return (int)GetValue(MaxRowsProperty);
			}
			set {
				SetValue(MaxRowsProperty, value);
			}
		}

		/// <summary>
		/// Selects the first visible item.
		/// </summary>
		/// <returns>A value indicating whether the first visible item was selected.</returns>
		public bool SelectFirstVisible() {
			SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
			if (itemsPanel != null) {
				int index = itemsPanel.VisibilityIndex;
				return this.SelectIndex(index);
			}
			return false;
		}

		/// <summary>
		/// Selects the last visible item.
		/// </summary>
		/// <returns>A value indicating whether the last visible item was selected.</returns>
		public bool SelectLastVisible() {
			SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
			if (itemsPanel != null) {
				int index = itemsPanel.VisibilityIndex + itemsPanel.VisibleItemsCount - 1;
				return this.SelectIndex(index);
			}
			return false;
		}

		/// <summary>
		/// Selects the item at the specified cell.
		/// </summary>
		/// <param name="columnOffset">The zero-based column of the cell.</param>
		/// <param name="rowOffset">The zero-based row of the cell.</param>
		/// <returns>A value indicating whether the item was selected.</returns>
		internal bool SelectCell(int columnOffset, int rowOffset) {
			SwitcherGridListBoxPanel itemsPanel = this.ItemsPanelInstance;
			if (itemsPanel == null) return false;

			columnOffset = Math.Max(Math.Min(columnOffset, itemsPanel.Columns - 1), 0);
			rowOffset = Math.Max(Math.Min(rowOffset, itemsPanel.Rows - 1), 0);

			// The first cell holds the up arrow
			if ((columnOffset == 0) && (rowOffset == 0) && (this.CanScrollUp)) {
				rowOffset++;
			}

			// The last cell holds the down arrow
			if ((columnOffset == itemsPanel.Columns - 1) && (rowOffset == itemsPanel.Rows - 1) && (this.CanScrollDown)) {
				rowOffset--;
			}

			if ((rowOffset < 0) || (rowOffset >= itemsPanel.Rows)) return false;

			int index = itemsPanel.VisibilityIndex + columnOffset * itemsPanel.Rows + rowOffset - (this.CanScrollUp ? 1 : 0);
			return this.SelectIndex(index);
		}
	}

}
