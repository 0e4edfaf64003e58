using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a group of contextual tabs of a <see cref="Ribbon"/>; its tabs show in the tab strip while the group is visible.
	/// </summary>
	public class ContextualTabGroup : ItemsControl {

		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(ContextualTabGroup.OnPropertyChanged)));

		/// <summary>Identifies the <see cref="TabAdditionalPadding"/> dependency property.</summary>
		public static readonly DependencyProperty TabAdditionalPaddingProperty = DependencyProperty.Register("TabAdditionalPadding", typeof(double), typeof(ContextualTabGroup), new FrameworkPropertyMetadata(0d));

		static ContextualTabGroup() {
			UIElement.VisibilityProperty.OverrideMetadata(typeof(ContextualTabGroup), new FrameworkPropertyMetadata(Visibility.Visible, new PropertyChangedCallback(ContextualTabGroup.OnPropertyChanged)));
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
