// Stand-in for the shared base library (not in the commit): presents a content and switches to the next one.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Media.Animation {
	/// <summary>
	/// Represents an element that presents a content and plays a <see cref="Transition"/> when the content changes.
	/// </summary>
	/// <remarks>
	/// The stand-in switches the content at once, without animation, and then raises <see cref="TransitionCompletedEvent"/>.
	/// The content is a visual child only: its logical parent (e.g. the wizard that holds a page) stays as it is.
	/// </remarks>
	public class TransitionPresenter : FrameworkElement {
		private readonly ContentPresenter contentPresenter = new ContentPresenter();

		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnContentPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="DefaultDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DefaultDirectionProperty = DependencyProperty.Register("DefaultDirection", typeof(TransitionDirection), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(TransitionDirection.ToAny));

		/// <summary>
		/// Identifies the <see cref="IsFirstContentTransitionEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsFirstContentTransitionEnabledProperty = DependencyProperty.Register("IsFirstContentTransitionEnabled", typeof(bool), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsTransitioningEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTransitioningEnabledProperty = DependencyProperty.Register("IsTransitioningEnabled", typeof(bool), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="Transition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionProperty = DependencyProperty.Register("Transition", typeof(Transition), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="TransitionSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionSelectorProperty = DependencyProperty.Register("TransitionSelector", typeof(TransitionSelector), typeof(TransitionPresenter),
			new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the routed event raised when a change of <see cref="Content"/> has completed.
		/// </summary>
		public static readonly RoutedEvent TransitionCompletedEvent = EventManager.RegisterRoutedEvent("TransitionCompleted", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<object>), typeof(TransitionPresenter));

		/// <summary>
		/// Initializes a new instance of the <see cref="TransitionPresenter"/> class.
		/// </summary>
		public TransitionPresenter() {
			this.DefaultDuration = new Duration(TimeSpan.FromMilliseconds(300));
			this.DefaultMode = TransitionMode.Normal;
			this.AddVisualChild(contentPresenter);
		}

		/// <summary>
		/// Gets or sets the content to present.
		/// </summary>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the direction a transition moves in when the <see cref="TransitionSelector"/> gives none.
		/// </summary>
		public TransitionDirection DefaultDirection {
			get { return (TransitionDirection)this.GetValue(DefaultDirectionProperty); }
			set { this.SetValue(DefaultDirectionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the duration of a transition.
		/// </summary>
		public Duration DefaultDuration { get; set; }

		/// <summary>
		/// Gets or sets whether a transition plays forward or backward.
		/// </summary>
		public TransitionMode DefaultMode { get; set; }

		/// <summary>
		/// Gets or sets whether a transition plays when the first content is set.
		/// </summary>
		public bool IsFirstContentTransitionEnabled {
			get { return (bool)this.GetValue(IsFirstContentTransitionEnabledProperty); }
			set { this.SetValue(IsFirstContentTransitionEnabledProperty, value); }
		}

		/// <summary>
		/// Gets whether a transition is playing; the stand-in plays none, so this is always false.
		/// </summary>
		public bool IsTransitioning {
			get { return false; }
		}

		/// <summary>
		/// Gets or sets whether transitions are played.
		/// </summary>
		public bool IsTransitioningEnabled {
			get { return (bool)this.GetValue(IsTransitioningEnabledProperty); }
			set { this.SetValue(IsTransitioningEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the transition to play when no <see cref="TransitionSelector"/> chooses one.
		/// </summary>
		public Transition Transition {
			get { return (Transition)this.GetValue(TransitionProperty); }
			set { this.SetValue(TransitionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Animation.TransitionSelector"/> that chooses the transition for a content change.
		/// </summary>
		public TransitionSelector TransitionSelector {
			get { return (TransitionSelector)this.GetValue(TransitionSelectorProperty); }
			set { this.SetValue(TransitionSelectorProperty, value); }
		}

		private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			TransitionPresenter presenter = (TransitionPresenter)d;
			presenter.contentPresenter.Content = e.NewValue;
			presenter.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, TransitionCompletedEvent));
		}

		/// <summary>
		/// Arranges the content.
		/// </summary>
		/// <param name="finalSize">The final size.</param>
		/// <returns>The size used.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			contentPresenter.Arrange(new Rect(finalSize));
			return finalSize;
		}

		/// <summary>
		/// Measures the content.
		/// </summary>
		/// <param name="availableSize">The size available.</param>
		/// <returns>The desired size.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			contentPresenter.Measure(availableSize);
			return contentPresenter.DesiredSize;
		}

		/// <summary>
		/// Gets the number of visual children.
		/// </summary>
		protected override int VisualChildrenCount {
			get { return 1; }
		}

		/// <summary>
		/// Returns a visual child.
		/// </summary>
		/// <param name="index">The index of the child.</param>
		/// <returns>The child.</returns>
		protected override Visual GetVisualChild(int index) {
			if (index != 0)
				throw new ArgumentOutOfRangeException(nameof(index));
			return contentPresenter;
		}
	}
}
