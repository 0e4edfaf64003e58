using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents a window that hosts a <see cref="RaftingHost"/>, either an operating system window or one drawn within the <see cref="DockSite"/>.
	/// </summary>
	public interface IRaftingWindow {
		/// <summary>Occurs when the window is activated.</summary>
		event EventHandler Activated;
		/// <summary>Occurs when the window is closed.</summary>
		event EventHandler Closed;
		/// <summary>Occurs when the window is moved.</summary>
		event EventHandler LocationChanged;
		/// <summary>Gets the <see cref="DockSite"/> of the window.</summary>
		DockSite DockSite { get; }
		/// <summary>Gets whether the window is being closed.</summary>
		bool IsClosing { get; }
		/// <summary>Gets the location of the window.</summary>
		Point Location { get; }
		/// <summary>Gets the <see cref="RaftingHost"/> the window hosts.</summary>
		RaftingHost RaftingHost { get; }
		/// <summary>Gets the container when the window holds only one.</summary>
		DockingWindowContainer SingleContainer { get; }
		/// <summary>Gets the desired size of the window.</summary>
		Size DesiredSize { get; }
		/// <summary>Gets whether the window is visible.</summary>
		bool IsVisible { get; }
		/// <summary>Gets or sets the visibility of the window.</summary>
		Visibility Visibility { get; set; }
		/// <summary>Activates the window.</summary>
		bool Activate();
		/// <summary>Shows the window.</summary>
		void Show();
		/// <summary>Closes the window for the specified reason.</summary>
		void Close(DockingWindowCloseReason reason);
		/// <summary>Places and sizes the window.</summary>
		void Setup(Point? location, Size size);
		/// <summary>Moves the window into the screen.</summary>
		void SnapToScreen();
	}
}
