using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the root of the docked tool windows, in the <see cref="DockSite"/> or in a floating window.
	/// </summary>
	public class DockHost : HierarchyRootContainer, IDockTarget {

		/// <summary>
		/// Identifies the inherited <c>DockHost</c> attached dependency property, which gives each element the <see cref="DockHost"/> it lies in.
		/// </summary>
		public static readonly DependencyProperty DockHostProperty = DependencyProperty.RegisterAttached("DockHost", typeof(DockHost), typeof(DockHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <c>IsMdiChild</c> dependency property.
		/// </summary>
		internal static readonly DependencyProperty IsMdiChildProperty = DependencyProperty.Register("IsMdiChild", typeof(bool), typeof(DockHost), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="LayoutChanged"/> routed event.
		/// </summary>
		internal static readonly RoutedEvent LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DockHost));

		/// <summary>
		/// Creates a new instance of the <see cref="DockHost"/> class.
		/// </summary>
		public DockHost() {
			SetValue(DockHostProperty, this);
			UniqueId = Guid.NewGuid();

			// The windows within are docked (the auto-hide host around the dock host would pass its own state on)
			DockingWindow.SetState(this, DockingWindowState.Docked);
		}

		/// <summary>
		/// Occurs when the layout within the <see cref="DockHost"/> has changed.
		/// </summary>
		public event RoutedEventHandler LayoutChanged {
			add { AddHandler(LayoutChangedEvent, value); }
			remove { RemoveHandler(LayoutChangedEvent, value); }
		}

		/// <summary>
		/// Gets the <see cref="DockHost"/> the specified element lies in.
		/// </summary>
		/// <param name="obj">The element.</param>
		/// <returns>A <see cref="DockHost"/> or a null reference.</returns>
		public static DockHost GetDockHost(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException(nameof(obj));
			return (DockHost)obj.GetValue(DockHostProperty);
		}

		/// <summary>
		/// Gets whether the dock guides around the whole <see cref="DockHost"/> are shown: only for the main one, which lies beside the documents.
		/// </summary>
		internal bool AllowOuterDockGuides => (bool)GetValue(IsMdiChildProperty);

		/// <summary>
		/// Gets or sets the <see cref="DockSite"/> of the <see cref="DockHost"/>.
		/// </summary>
		public DockSite DockSite {
			get => DockSite.GetDockSite(this);
			internal set => DockSite.SetDockSite(this, value);
		}

		/// <summary>
		/// Gets the <see cref="Guid"/> that identifies the <see cref="DockHost"/>.
		/// </summary>
		public Guid UniqueId {
			get => (Guid)GetValue(DockSite.UniqueIdProperty);
			internal set => SetValue(DockSite.UniqueIdPropertyKey, value);
		}
	}
}
