#define CODE_ANALYSIS
#region Imports

using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{

	/// <summary>
	/// Represents the standard switcher.
	/// </summary>
	[TemplatePart(Name = StandardSwitcher.PART_Documents, Type = typeof(SwitcherGridListBox))]
	[TemplatePart(Name = StandardSwitcher.PART_Preview, Type = typeof(Border))]
	[TemplatePart(Name = StandardSwitcher.PART_ToolWindows, Type = typeof(SwitcherGridListBox))]
	public class StandardSwitcher : Switcher
	{

		private const string PART_Documents = "PART_Documents";
		private const string PART_Preview = "PART_Preview";
		private const string PART_ToolWindows = "PART_ToolWindows";

		/// <summary>Identifies the <see cref="MaxDocumentsColumns"/> dependency property.</summary>
		public static readonly DependencyProperty MaxDocumentsColumnsProperty = DependencyProperty.Register("MaxDocumentsColumns", typeof(int), typeof(StandardSwitcher), new FrameworkPropertyMetadata(2), ValidateMaxDocumentsColumns);

		/// <summary>
		/// Initializes static members of the <see cref="StandardSwitcher"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static StandardSwitcher()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardSwitcher), new FrameworkPropertyMetadata(typeof(StandardSwitcher)));
		}

		private void UpdatePreview()
		{
			// Attempt to get the preview element
			var el = this.GetTemplateChild(PART_Preview) as Border;
			if (el != null)
			{
				// Attempt to get the window content as a visual
				UIElement visualElement = (this.SelectedWindow != null ? this.SelectedWindow.Content as UIElement : null);

				if (visualElement == null)
				{
					// Create a default visual
					var rect = new Rectangle();
					rect.Width = 200;
					rect.Height = 200;
					rect.Fill = Brushes.White;
					visualElement = rect;
				}

				Size size = (this.SelectedWindow != null ? DockingUtilities.GetContentSize(this.SelectedWindow) : new Size(200, 200));

				// Attempt to build a brush out of the window content
				visualElement.UpdateLayout();
				var previewBrush = new VisualBrush(visualElement);
				previewBrush.Viewbox = new Rect(new Point(0, 0), size);
				previewBrush.ViewboxUnits = BrushMappingMode.Absolute;
				previewBrush.Viewport = new Rect(new Point(0, 0), size);
				previewBrush.ViewportUnits = BrushMappingMode.Absolute;

				var toolWindow = this.SelectedWindow as ToolWindow;
				if ((toolWindow != null) && (toolWindow.State != DockingWindowState.Document))
				{
					// Create a preview border
					var border = new Border();
					border.Width = size.Width;
					border.Height = size.Height;
					border.Background = previewBrush;

					// Create a tool window preview element
					var toolWindowPreview = new ToolWindow();
					toolWindowPreview.Title = toolWindow.Title;
					toolWindowPreview.CanAutoHide = toolWindow.CanAutoHideResolved;
					toolWindowPreview.CanClose = toolWindow.CanCloseResolved;
					toolWindowPreview.HasOptions = toolWindow.HasOptionsResolved;
					toolWindowPreview.Content = border;

					// Create a tool window container to host the preview tool window so it renders
					var con = new ToolWindowContainer();
					con.Items.Add(toolWindowPreview);
					con.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
					size = con.DesiredSize;
					con.Arrange(new Rect(new Point(0, 0), size));
					con.UpdateLayout();

					// Create a brush out of the preview tool window
					previewBrush = new VisualBrush(con);
					previewBrush.Viewbox = new Rect(new Point(0, 0), size);
					previewBrush.ViewboxUnits = BrushMappingMode.Absolute;
					previewBrush.Viewport = new Rect(new Point(0, 0), size);
					previewBrush.ViewportUnits = BrushMappingMode.Absolute;
				}

				// Set the background brush on the border
				el.Width = size.Width;
				el.Height = size.Height;
				el.Background = previewBrush;
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of columns that should be shown in the documents list.
		/// </summary>
		/// <remarks>Value must be at least 1.</remarks>
		public int MaxDocumentsColumns
		{
			get { return (int)this.GetValue(MaxDocumentsColumnsProperty); }
			set { this.SetValue(MaxDocumentsColumnsProperty, value); }
		}

		/// <summary>
		/// Occurs when a key is pressed while focus is on this element.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			var documentsBox = this.GetTemplateChild(PART_Documents) as SwitcherGridListBox;
			var toolWindowsBox = this.GetTemplateChild(PART_ToolWindows) as SwitcherGridListBox;

			if ((documentsBox == null) || (toolWindowsBox == null))
				return;

			// Determine the current list and the other list
			SwitcherGridListBox box = (documentsBox.SelectedIndex != -1 ? documentsBox : toolWindowsBox);
			SwitcherGridListBox otherBox = (box == documentsBox ? toolWindowsBox : documentsBox);
			if (otherBox.Items.Count == 0)
				otherBox = box;

			// Handle arrow keys
			switch (e.Key)
			{
				case Key.Left:
				{
					// Attempt to select the previous column, else move to the end of the row in the other list
					var position = box.GetSelectedCellPosition();
					if (position != new Point(-1, -1))
					{
						if (position.X > 0)
							box.SelectCell((int)position.X - 1, (int)position.Y);
						else
							otherBox.SelectCell(int.MaxValue, (int)position.Y);
					}
					break;
				}
				case Key.Up:
					// Attempt to select a previous item in the current list, else the last item in the other list
					if (!box.SelectPrevious())
						otherBox.SelectLast();
					break;
				case Key.Right:
				{
					// Attempt to select the next column, else move to the start of the row in the other list
					var position = box.GetSelectedCellPosition();
					if (position != new Point(-1, -1))
					{
						if (position.X < box.Columns - 1)
							box.SelectCell((int)position.X + 1, (int)position.Y);
						else
							otherBox.SelectCell(0, (int)position.Y);
					}
					break;
				}
				case Key.Down:
					// Attempt to select a next item in the current list, else the first item in the other list
					if (!box.SelectNext())
						otherBox.SelectFirst();
					break;
			}

			if (!e.Handled)
				base.OnKeyDown(e);
		}

		/// <inheritdoc />
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
			this.UpdatePreview();
		}

		private static bool ValidateMaxDocumentsColumns(object value)
		{
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 1);
		}

	}

}
