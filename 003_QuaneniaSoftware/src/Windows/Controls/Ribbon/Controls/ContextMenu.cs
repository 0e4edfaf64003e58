using System;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a context menu that can show a <see cref="MiniToolBar"/> above or below its items.
	/// </summary>
	public class ContextMenu : System.Windows.Controls.ContextMenu {

		/// <summary>Identifies the <see cref="AdditionalContent"/> dependency property.</summary>
		public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register("AdditionalContent", typeof(object), typeof(ContextMenu), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="IsAdditionalContentBelow"/> dependency property.</summary>
		public static readonly DependencyProperty IsAdditionalContentBelowProperty = DependencyProperty.Register("IsAdditionalContentBelow", typeof(bool), typeof(ContextMenu), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="MiniToolBar"/> dependency property.</summary>
		public static readonly DependencyProperty MiniToolBarProperty = DependencyProperty.Register("MiniToolBar", typeof(MiniToolBar), typeof(ContextMenu), new FrameworkPropertyMetadata(null));

		static ContextMenu() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextMenu), new FrameworkPropertyMetadata(typeof(ContextMenu)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ContextMenu"/> class.
		/// </summary>
		public ContextMenu() {
			// A click in the mini tool bar closes the menu but keeps the tool bar open
			this.AddHandler(ControlBase.ClickEvent, new EventHandler<ExecuteRoutedEventArgs>(this.OnClickHandler));
		}

		/// <summary>
		/// Gets or sets the content shown above or below the items (the mini tool bar, or its placeholder).
		/// </summary>
		public object AdditionalContent {
			get { return this.GetValue(AdditionalContentProperty); }
			set { this.SetValue(AdditionalContentProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the additional content shows below the items.
		/// </summary>
		public bool IsAdditionalContentBelow {
			get { return (bool)this.GetValue(IsAdditionalContentBelowProperty); }
			set { this.SetValue(IsAdditionalContentBelowProperty, value); }
		}

		/// <summary>
		/// Gets whether the menu is being opened through <see cref="Open"/> (then it shows no mini tool bar).
		/// </summary>
		internal bool IsOpeningFromCode { get; private set; }

		/// <summary>
		/// Gets or sets the mini tool bar shown with the menu.
		/// </summary>
		public MiniToolBar MiniToolBar {
			get { return (MiniToolBar)this.GetValue(MiniToolBarProperty); }
			set { this.SetValue(MiniToolBarProperty, value); }
		}

		private void OnClickHandler(object sender, ExecuteRoutedEventArgs e) {
			if ((this.MiniToolBar != null) && (this.AdditionalContent == this.MiniToolBar) && MiniToolBarService.IsWithinMiniToolBar(e.OriginalSource as DependencyObject, false))
				MiniToolBarService.Current.ConvertContextMenuToPopup(this);
		}

		/// <summary>
		/// Clears the <see cref="IsOpeningFromCode"/> flag and releases the mini tool bar when the menu closes.
		/// </summary>
		protected override void OnClosed(RoutedEventArgs e) {
			this.IsOpeningFromCode = false;
			if ((this.MiniToolBar != null) && (this.AdditionalContent == this.MiniToolBar))
				this.AdditionalContent = null;
			base.OnClosed(e);
		}

		/// <summary>
		/// Places the mini tool bar when the menu opens.
		/// </summary>
		protected override void OnOpened(RoutedEventArgs e) {
			MiniToolBarService.PrepareContextMenu(this);
			this.IsOpeningFromCode = false;
			base.OnOpened(e);
		}

		/// <summary>
		/// Opens the menu for the specified item, without the mini tool bar.
		/// </summary>
		/// <param name="item">The element the menu opens for.</param>
		public void Open(object item) {
			UIElement element = item as UIElement;
			if (element != null)
				this.PlacementTarget = element;
			this.IsOpeningFromCode = true;
			this.IsOpen = true;
		}

	}

}
