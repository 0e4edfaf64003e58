using QuaneniaSoftware.Products.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.DocumentManagement;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
 
 

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a menu with a header that displays a pin-able list of recently used documents.
	/// </summary>
	[ContentProperty("Manager")]
	public class RecentDocumentMenu : Menu {

		// Fields
		/// <summary>
		/// Identifies the <see cref="Label"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(SR.GetString(SRName.UIRecentDocumentListHeaderText)));

		/// <summary>
		/// Identifies the <see cref="Manager"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ManagerProperty = DependencyProperty.Register("Manager", typeof(RecentDocumentManager), typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(RecentDocumentMenu.OnManagerChanged)));

		// Methods
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RecentDocumentMenu() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(typeof(RecentDocumentMenu)));
			FocusableProperty.OverrideMetadata(typeof(RecentDocumentMenu), new FrameworkPropertyMetadata(true));
			CommandManager.RegisterClassCommandBinding(typeof(RecentDocumentMenu), new CommandBinding(RibbonCommands.TogglePin, new ExecutedRoutedEventHandler(RecentDocumentMenu.OnTogglePinExecuted)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RecentDocumentMenu"/> class.
		/// </summary>
		public RecentDocumentMenu() {
			this.Manager = new RecentDocumentManager();
		}

		/// <summary>
		/// Raises the <see cref="Manager"/> property changed callback.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Provides data for the <see cref="Manager"/> property changed event.</param>
		private static void OnManagerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			RecentDocumentMenu item = (RecentDocumentMenu)sender;
			if (item.Manager != null)
				item.ItemsSource = item.Manager.FilteredDocuments;
			else
				item.ItemsSource = null;
		}

		/// <summary>
		/// Occurs when the toggle pin command is executed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnTogglePinExecuted(object sender, ExecutedRoutedEventArgs e) {
			RecentDocumentMenu item = (RecentDocumentMenu)sender;
			IDocumentReference documentReference = e.Parameter as IDocumentReference;
			if (documentReference == null)
				return;
			e.Handled = true;
			documentReference.IsPinnedRecentDocument = !documentReference.IsPinnedRecentDocument;
			if (item.Manager == null)
				return;
			item.Focus();
			item.Manager.RebindFilteredDocuments();
		}

		/// <summary>
		/// Is called when a <see cref="KeyDown"/> is routed through this element.
		/// </summary>
		/// <param name="e">The <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			if (!e.Handled) {
				Key key = e.Key;
				Primitives.MenuItem ribbonMenuItem = this.CurrentSelection;
				if (ribbonMenuItem != null) {
					int index = base.ItemContainerGenerator.IndexFromContainer(ribbonMenuItem);
					if (index != -1) {
						switch (key) {
							case Key.Up:
								if (index <= 0)
									break;
								UIElement previousContainer = base.ItemContainerGenerator.ContainerFromIndex(index - 1) as UIElement;
								if (previousContainer == null)
									break;
								e.Handled = true;
								previousContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
								break;
							case Key.Right:
								break;
							case Key.Down:
								if (index >= this.Items.Count - 1)
									break;
								UIElement nextContainer = base.ItemContainerGenerator.ContainerFromIndex(index + 1) as UIElement;
								if (nextContainer == null)
									break;
								e.Handled = true;
								nextContainer.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
								break;
						}
					}
				}
			}
			base.OnKeyDown(e);
		}

		// Properties
		/// <summary>
		/// Gets or sets the label for the menu list.
		/// </summary>
		/// <value>
		/// The default value is the localized string, &quot;Recent Documents&quot; for the <see cref="RecentDocumentMenu"/>.
		/// </value>
		[Localizability(LocalizationCategory.Title)]
		public string Label {
			get { return (string)base.GetValue(LabelProperty); }
			set { base.SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="RecentDocumentManager"/> association with this menu.
		/// </summary>
		/// <value>
		/// A <see cref="RecentDocumentManager"/> that contains the collection of MRUs.
		/// </value>
		public RecentDocumentManager Manager {
			get { return (RecentDocumentManager)base.GetValue(ManagerProperty); }
			set { base.SetValue(ManagerProperty, value); }
		}

	}

}
