namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;

	/// <summary>
	/// Provides data for docking preview events.
	/// </summary>
	public class DockingPreviewEventArgs : CancelEventArgs {
		private MouseEventArgs mouseEventArgs;

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="cancel"><c>true</c> to cancel the event; otherwise, <c>false</c>.</param>
		public DockingPreviewEventArgs(bool cancel) : this(null, cancel) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> instance containing event data.</param>
		/// <param name="cancel"><c>true</c> to cancel the event; otherwise, <c>false</c>.</param>
		public DockingPreviewEventArgs(MouseEventArgs e, bool cancel) : base(cancel) {
			this.mouseEventArgs = e ?? new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount, Stylus.CurrentStylusDevice);
		}

		/// <summary>
		/// Gets the <see cref="MouseEventArgs"/> used to create the docking preview event.
		/// </summary>
		/// <value>A <see cref="MouseEventArgs"/> instance.</value>
		public MouseEventArgs MouseEventArgs { get { return this.mouseEventArgs; } }

	} // Class
} // Namespace
