namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using QuaneniaSoftware.Windows.Controls.Docking;

	/// <summary>
	/// Represents the <see cref="Splitter"/> that resizes an <see cref="AutoHidePopup"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHidePopupSplitter : Splitter {

		private static readonly DependencyPropertyKey DockPropertyKey;
		public static readonly DependencyProperty DockProperty;

		/// <summary>
		/// Initializes the <see cref="AutoHidePopupSplitter"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopupSplitter() {
			DockPropertyKey = DependencyProperty.RegisterReadOnly("Dock", typeof(Dock), typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.AffectsRender));
			DockProperty = DockPropertyKey.DependencyProperty;

			DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(typeof(AutoHidePopupSplitter)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHidePopupSplitter"/> class.
		/// </summary>
		/// <param name="movement">A <see cref="Orientation"/> that indicates how the thumb of the <see cref="Splitter"/> moves.</param>
		public AutoHidePopupSplitter(Orientation movement)
			: base(movement) {
		}

		/// <summary>
		/// Gets the <see cref="AutoHidePopup"/> that owns the splitter.
		/// </summary>
		private AutoHidePopup AutoHidePopup {
			get { return this.VisualParent as AutoHidePopup; }
		}

		/// <summary>
		/// Gets the dock side to which the splitter is attached.
		/// </summary>
		public Dock Dock {
			get { return (Dock)this.GetValue(DockProperty); }
			internal set { this.SetValue(DockPropertyKey, value); }
		}

		/// <summary>
		/// Called when a drag operation finishes either through successfully completing or through user cancel.
		/// </summary>
		/// <param name="e">A <see cref="DragCompletedEventArgs"/> that contains the event data.</param>
		protected override void OnDragCompleted(DragCompletedEventArgs e) {
			if ((null != Context) && (!e.Canceled)) {
				var slot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
				var oldPoint = this.TranslatePoint(new Point(), this.AutoHidePopup);

				if (Delta != 0) {
					var isHorizontal = this.IsHorizontal;
					var newSlot = Delta + (isHorizontal ? oldPoint.X : oldPoint.Y);

					var dock = this.AutoHidePopup.Dock;
					switch (dock) {
						case Dock.Right:
							newSlot = slot.Width - SplitterSize - newSlot;
							break;

						case Dock.Bottom:
							newSlot = slot.Height - SplitterSize - newSlot;
							break;
					}

					// Apply
					newSlot = Math.Max(newSlot, this.AutoHidePopup.MinimumSlot);
					this.AutoHidePopup.Slot = newSlot;
				}
			}

			base.OnDragCompleted(e);
		}

		/// <summary>
		/// Called when a drag operation actually starts.
		/// </summary>
		/// <param name="e">A <see cref="DragStartedEventArgs"/> that contains the event data.</param>
		protected override void OnDragStarted(DragStartedEventArgs e) {
			base.OnDragStarted(e);

			if (null != this.AutoHidePopup) {
				var slot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
				var oldPoint = this.TranslatePoint(new Point(), this.AutoHidePopup);

				var dock = this.AutoHidePopup.Dock;
				switch (dock) {
					case Dock.Left:
						Context.DeltaLower = Math.Max(oldPoint.X - this.AutoHidePopup.MinimumSlot, 0d);
						Context.DeltaUpper = Math.Max(slot.Width - oldPoint.X - this.AutoHidePopup.MinimumSlot, 0d);
						break;

					case Dock.Top:
						Context.DeltaLower = Math.Max(oldPoint.Y - this.AutoHidePopup.MinimumSlot, 0d);
						Context.DeltaUpper = Math.Max(slot.Height - oldPoint.Y - this.AutoHidePopup.MinimumSlot, 0d);
						break;

					case Dock.Right:
						Context.DeltaLower = Math.Max(oldPoint.X - this.AutoHidePopup.MinimumSlot, 0d);
						Context.DeltaUpper = Math.Max(slot.Width - SplitterSize - oldPoint.X - this.AutoHidePopup.MinimumSlot, 0d);
						break;

					case Dock.Bottom:
						Context.DeltaLower = Math.Max(oldPoint.Y - this.AutoHidePopup.MinimumSlot, 0d);
						Context.DeltaUpper = Math.Max(slot.Height - SplitterSize - oldPoint.Y - this.AutoHidePopup.MinimumSlot, 0d);
						break;
				}
			}
		}
    }
}
