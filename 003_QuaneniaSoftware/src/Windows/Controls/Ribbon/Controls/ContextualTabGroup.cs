using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a group of contextual tabs of a <see cref="Ribbon"/>; its tabs show in the tab strip while the group is visible, and the ribbon's template shows its label over them.
	/// </summary>
	public class ContextualTabGroup : ItemsControl {

		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(ContextualTabGroup.OnPropertyChanged)));

		/// <summary>Identifies the <see cref="TabAdditionalPadding"/> dependency property.</summary>
		public static readonly DependencyProperty TabAdditionalPaddingProperty = DependencyProperty.Register("TabAdditionalPadding", typeof(double), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(0d));

		static ContextualTabGroup() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(typeof(ContextualTabGroup)));
			UIElement.VisibilityProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(ContextualTabGroup.OnPropertyChanged)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextualTabGroup"/> class.
		/// </summary>
		public ContextualTabGroup() {
			this.LayoutUpdated += new EventHandler(this.OnLayoutUpdated);
		}

		/// <summary>
		/// Gets or sets the label of the group.
		/// </summary>
		public string Label {
			get { return (string)this.GetValue(LabelProperty); }
			set { this.SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Gets the padding added to each tab of the group so that the label fits over the tabs.
		/// </summary>
		public double TabAdditionalPadding {
			get { return (double)this.GetValue(TabAdditionalPaddingProperty); }
			internal set { this.SetValue(TabAdditionalPaddingProperty, value); }
		}

		// Places the group, shown as its label in the ribbon's template, over its visible tabs
		private void OnLayoutUpdated(object sender, EventArgs e) {
			UIElement panel = VisualTreeHelper.GetParent(this) as UIElement;
			if (panel == null)
				return;
			double left = 0, width = 0;
			foreach (object item in this.Items) {
				Tab tab = item as Tab;
				if ((tab == null) || (!tab.IsVisible))
					continue;
				if (width == 0)
					left = tab.TranslatePoint(new Point(), panel).X;
				width += tab.ActualWidth;
			}
			this.Margin = new Thickness(left, 0, 0, 0);
			this.Width = width;
		}

		private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Ribbon ribbon = ((ContextualTabGroup)d).Parent as Ribbon;
			if (ribbon != null)
				ribbon.UpdateActiveTabs();
		}

		/// <summary>
		/// Updates the tabs of the ribbon when the tabs of the group change.
		/// </summary>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			Ribbon ribbon = this.Parent as Ribbon;
			if (ribbon != null)
				ribbon.UpdateActiveTabs();
		}

	}

}
