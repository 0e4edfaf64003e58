using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents a bar that resizes the elements beside it when dragged.
	/// </summary>
	public class Splitter : Thumb {

		private readonly TranslateTransform preview = new TranslateTransform();

		/// <summary>
		/// Identifies the <see cref="Movement"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MovementProperty = DependencyProperty.Register("Movement", typeof(Orientation), typeof(Splitter), new FrameworkPropertyMetadata(Orientation.Horizontal, OnMovementPropertyChanged));

		/// <summary>
		/// Called when the <see cref="Splitter"/> class is being initialized.
		/// </summary>
		static Splitter() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Splitter), new FrameworkPropertyMetadata(typeof(Splitter)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(Splitter), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Creates a new instance of the <see cref="Splitter"/> class.
		/// </summary>
		/// <param name="movement">The direction in which the splitter moves.</param>
		public Splitter(Orientation movement) {
			Movement = movement;
			UpdateCursor();
			DragStarted += (sender, e) => OnDragStarted(e);
			DragDelta += (sender, e) => OnDragDelta(e);
			// The preview offset is cleared first: the handlers read the splitter's position without it
			DragCompleted += (sender, e) => { preview.X = 0; preview.Y = 0; OnDragCompleted(e); };
		}

		/// <summary>
		/// Gets or sets the direction in which the splitter moves.  This is a dependency property.
		/// </summary>
		public Orientation Movement {
			get => (Orientation)GetValue(MovementProperty);
			set => SetValue(MovementProperty, value);
		}

		private static void OnMovementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
			=> ((Splitter)d).UpdateCursor();

		private void UpdateCursor() {
			Cursor = (IsHorizontal ? System.Windows.Input.Cursors.SizeWE : System.Windows.Input.Cursors.SizeNS);
		}

		/// <summary>
		/// Gets whether the splitter moves horizontally.
		/// </summary>
		public bool IsHorizontal => Movement == Orientation.Horizontal;

		/// <summary>
		/// Gets the thickness of the splitter (the inherited <see cref="DockSite"/> setting).
		/// </summary>
		public double SplitterSize => (double)GetValue(DockSite.SplitterSizeProperty);

		/// <summary>
		/// Gets the limits of the drag in progress; a null reference when no drag is in progress.
		/// </summary>
		internal DragContext Context { get; private set; }

		/// <summary>
		/// Gets the distance the splitter was dragged, within the limits of <see cref="Context"/>.
		/// </summary>
		internal double Delta { get; private set; }

		/// <summary>
		/// Starts a drag.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected virtual void OnDragStarted(DragStartedEventArgs e) {
			Context = new DragContext();
			Delta = 0;
			RenderTransform = preview;
			SetResourceReference(BackgroundProperty, Themes.DockingCommonDictionary.SplitterPreviewBrushKey);
		}

		private void OnDragDelta(DragDeltaEventArgs e) {
			if (Context == null)
				return;
			// The change is measured from the splitter, which follows the drag
			double total = Delta + (IsHorizontal ? e.HorizontalChange : e.VerticalChange);
			Delta = Math.Max(-Context.DeltaLower, Math.Min(Context.DeltaUpper, total));
			if (IsHorizontal)
				preview.X = Delta;
			else
				preview.Y = Delta;
		}

		/// <summary>
		/// Ends a drag.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected virtual void OnDragCompleted(DragCompletedEventArgs e) {
			ClearValue(BackgroundProperty);
			Context = null;
			Delta = 0;
		}

		/// <summary>
		/// Creates a <see cref="SplitterAutomationPeer"/> for the splitter.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() => new SplitterAutomationPeer(this);

		/// <summary>
		/// Holds how far a drag in progress may go each way.
		/// </summary>
		internal class DragContext {
			/// <summary>Gets or sets how far the splitter may move toward the start.</summary>
			public double DeltaLower { get; set; }
			/// <summary>Gets or sets how far the splitter may move toward the end.</summary>
			public double DeltaUpper { get; set; }
		}
	}
}
