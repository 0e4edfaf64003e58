using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents the splitter between two children of a <see cref="SplitContainer"/>.
	/// </summary>
	internal class ContainerSplitter : Splitter {

		/// <summary>
		/// Creates a new instance of the <see cref="ContainerSplitter"/> class.
		/// </summary>
		/// <param name="movement">The direction in which the splitter moves.</param>
		public ContainerSplitter(Orientation movement)
			: base(movement) {
		}

		/// <summary>
		/// Gets or sets the child before the splitter.
		/// </summary>
		public FrameworkElement PreviousElement { get; set; }

		/// <summary>
		/// Gets or sets the child after the splitter.
		/// </summary>
		public FrameworkElement NextElement { get; set; }

		private double MinimumSlot => (VisualParent as SplitContainer)?.MinimumSlot ?? 0;

		/// <summary>
		/// Starts a drag: the splitter may move until either child reaches the minimum slot.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnDragStarted(DragStartedEventArgs e) {
			base.OnDragStarted(e);
			if ((PreviousElement == null) || (NextElement == null))
				return;
			Context.DeltaLower = Math.Max(SplitContainer.GetSlotSize(PreviousElement) - MinimumSlot, 0);
			Context.DeltaUpper = Math.Max(SplitContainer.GetSlotSize(NextElement) - MinimumSlot, 0);
		}

		/// <summary>
		/// Ends a drag: moves the dragged distance from one child's slot to the other's.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnDragCompleted(DragCompletedEventArgs e) {
			if ((Context != null) && (!e.Canceled) && (Delta != 0) && (PreviousElement != null) && (NextElement != null)) {
				SplitContainer.SetSlotSize(PreviousElement, SplitContainer.GetSlotSize(PreviousElement) + Delta);
				SplitContainer.SetSlotSize(NextElement, SplitContainer.GetSlotSize(NextElement) - Delta);
				(VisualParent as UIElement)?.InvalidateMeasure();
			}
			base.OnDragCompleted(e);
		}
	}
}
