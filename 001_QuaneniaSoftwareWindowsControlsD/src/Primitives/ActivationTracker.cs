using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Fades an inactive floating window after a delay, as the <see cref="DockSite"/> settings ask, and restores it when it is used again.
	/// </summary>
	internal class ActivationTracker {

		private DispatcherTimer timer;
		private UIElement element;

		/// <summary>
		/// Starts the delay after which the element fades.
		/// </summary>
		/// <param name="element">The floating window.</param>
		internal void RaftingWindowLock(UIElement element) {
			RaftingWindowUnlock();
			DockSite dockSite = (element as IRaftingWindow)?.DockSite ?? DockSite.GetDockSite(element);
			if ((dockSite == null) || !(bool)dockSite.GetValue(DockSite.IsInactiveRaftingWindowFadeEnabledProperty))
				return;

			this.element = element;
			timer = new DispatcherTimer();
			Duration delay = (Duration)dockSite.GetValue(DockSite.InactiveRaftingWindowFadeDelayProperty);
			timer.Interval = (delay.HasTimeSpan ? delay.TimeSpan : TimeSpan.Zero);
			timer.Tick += delegate {
				timer.Stop();
				DoubleAnimation fade = new DoubleAnimation((double)dockSite.GetValue(DockSite.InactiveRaftingWindowFadeOpacityProperty), (Duration)dockSite.GetValue(DockSite.InactiveRaftingWindowFadeDurationProperty));
				element.BeginAnimation(UIElement.OpacityProperty, fade);
			};
			timer.Start();
		}

		/// <summary>
		/// Cancels the fade and restores the opacity.
		/// </summary>
		internal void RaftingWindowUnlock() {
			if (timer != null) {
				timer.Stop();
				timer = null;
			}
			if (element != null) {
				element.BeginAnimation(UIElement.OpacityProperty, null);
				element = null;
			}
		}
	}
}
