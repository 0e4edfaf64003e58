using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Wizard {

	/// <summary>
	/// Represents a page within a <see cref="Wizard"/>.
	/// </summary>
	public class WizardPage : ContentControl {

		#region Static Constructor

		/// <summary>
		/// Initializes static members of the <see cref="WizardPage"/> class.
		/// </summary>
		static WizardPage() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardPage), new FrameworkPropertyMetadata(typeof(WizardPage)));
		}

		#endregion

		#region Routed Events

		/// <summary>
		/// Identifies the Cancel routed event.
		/// </summary>
		public static readonly RoutedEvent CancelEvent = EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WizardPage));

		/// <summary>
		/// Identifies the Finish routed event.
		/// </summary>
		public static readonly RoutedEvent FinishEvent = EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WizardPage));

		/// <summary>
		/// Identifies the Help routed event.
		/// </summary>
		public static readonly RoutedEvent HelpEvent = EventManager.RegisterRoutedEvent("Help", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WizardPage));

		/// <summary>
		/// Identifies the Selected routed event.
		/// </summary>
		public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));

		/// <summary>
		/// Identifies the Selecting routed event.
		/// </summary>
		public static readonly RoutedEvent SelectingEvent = EventManager.RegisterRoutedEvent("Selecting", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));

		/// <summary>
		/// Identifies the Unselected routed event.
		/// </summary>
		public static readonly RoutedEvent UnselectedEvent = EventManager.RegisterRoutedEvent("Unselected", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));

		/// <summary>
		/// Identifies the Unselecting routed event.
		/// </summary>
		public static readonly RoutedEvent UnselectingEvent = EventManager.RegisterRoutedEvent("Unselecting", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(WizardPage));

		/// <summary>
		/// Occurs when the wizard is cancelled while this page is selected.
		/// </summary>
		public event RoutedEventHandler Cancel {
			add { this.AddHandler(WizardPage.CancelEvent, value); }
			remove { this.RemoveHandler(WizardPage.CancelEvent, value); }
		}

		/// <summary>
		/// Occurs when the wizard is finished while this page is selected.
		/// </summary>
		public event RoutedEventHandler Finish {
			add { this.AddHandler(WizardPage.FinishEvent, value); }
			remove { this.RemoveHandler(WizardPage.FinishEvent, value); }
		}

		/// <summary>
		/// Occurs when help is requested while this page is selected.
		/// </summary>
		public event RoutedEventHandler Help {
			add { this.AddHandler(WizardPage.HelpEvent, value); }
			remove { this.RemoveHandler(WizardPage.HelpEvent, value); }
		}

		/// <summary>
		/// Occurs after this page has become the selected page.
		/// </summary>
		public event EventHandler<WizardSelectedPageChangeEventArgs> Selected {
			add { this.AddHandler(WizardPage.SelectedEvent, value); }
			remove { this.RemoveHandler(WizardPage.SelectedEvent, value); }
		}

		/// <summary>
		/// Occurs before this page becomes the selected page.
		/// </summary>
		public event EventHandler<WizardSelectedPageChangeEventArgs> Selecting {
			add { this.AddHandler(WizardPage.SelectingEvent, value); }
			remove { this.RemoveHandler(WizardPage.SelectingEvent, value); }
		}

		/// <summary>
		/// Occurs after this page is no longer the selected page.
		/// </summary>
		public event EventHandler<WizardSelectedPageChangeEventArgs> Unselected {
			add { this.AddHandler(WizardPage.UnselectedEvent, value); }
			remove { this.RemoveHandler(WizardPage.UnselectedEvent, value); }
		}

		/// <summary>
		/// Occurs before this page stops being the selected page.
		/// </summary>
		public event EventHandler<WizardSelectedPageChangeEventArgs> Unselecting {
			add { this.AddHandler(WizardPage.UnselectingEvent, value); }
			remove { this.RemoveHandler(WizardPage.UnselectingEvent, value); }
		}

		/// <summary>
		/// Raises the <see cref="Cancel"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> containing the event data.</param>
		protected internal virtual void OnCancel(RoutedEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Finish"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> containing the event data.</param>
		protected internal virtual void OnFinish(RoutedEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Help"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> containing the event data.</param>
		protected internal virtual void OnHelp(RoutedEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Selected"/> event.
		/// </summary>
		/// <param name="e">A <see cref="WizardSelectedPageChangeEventArgs"/> containing the event data.</param>
		protected internal virtual void OnSelected(WizardSelectedPageChangeEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Selecting"/> event.
		/// </summary>
		/// <param name="e">A <see cref="WizardSelectedPageChangeEventArgs"/> containing the event data.</param>
		protected internal virtual void OnSelecting(WizardSelectedPageChangeEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Unselected"/> event.
		/// </summary>
		/// <param name="e">A <see cref="WizardSelectedPageChangeEventArgs"/> containing the event data.</param>
		protected internal virtual void OnUnselected(WizardSelectedPageChangeEventArgs e) { this.RaiseEvent(e); }

		/// <summary>
		/// Raises the <see cref="Unselecting"/> event.
		/// </summary>
		/// <param name="e">A <see cref="WizardSelectedPageChangeEventArgs"/> containing the event data.</param>
		protected internal virtual void OnUnselecting(WizardSelectedPageChangeEventArgs e) { this.RaiseEvent(e); }

		#endregion

		#region Dependency Property IDs

		/// <summary>
		/// Identifies the <see cref="BackButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonEnabledProperty = DependencyProperty.Register("BackButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="BackButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonVisibleProperty = DependencyProperty.Register("BackButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonVisibilityChanged));

		private static readonly DependencyPropertyKey backButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("BackButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Identifies the <see cref="BackButtonVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonVisibilityProperty = backButtonVisibilityPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="CancelButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonEnabledProperty = DependencyProperty.Register("CancelButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="CancelButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonVisibleProperty = DependencyProperty.Register("CancelButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonVisibilityChanged));

		private static readonly DependencyPropertyKey cancelButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("CancelButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Identifies the <see cref="CancelButtonVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonVisibilityProperty = cancelButtonVisibilityPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="Caption"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnTitlePropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Description"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnTitlePropertyChanged));

		/// <summary>
		/// Identifies the <see cref="FinishButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonEnabledProperty = DependencyProperty.Register("FinishButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="FinishButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonVisibleProperty = DependencyProperty.Register("FinishButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonVisibilityChanged));

		private static readonly DependencyPropertyKey finishButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("FinishButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Identifies the <see cref="FinishButtonVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonVisibilityProperty = finishButtonVisibilityPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="HelpButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonEnabledProperty = DependencyProperty.Register("HelpButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="HelpButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonVisibleProperty = DependencyProperty.Register("HelpButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonVisibilityChanged));

		private static readonly DependencyPropertyKey helpButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("HelpButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Identifies the <see cref="HelpButtonVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonVisibilityProperty = helpButtonVisibilityPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="NextButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonEnabledProperty = DependencyProperty.Register("NextButtonEnabled", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="NextButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonVisibleProperty = DependencyProperty.Register("NextButtonVisible", typeof(bool?), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonVisibilityChanged));

		private static readonly DependencyPropertyKey nextButtonVisibilityPropertyKey = DependencyProperty.RegisterReadOnly("NextButtonVisibility", typeof(Visibility), typeof(WizardPage), new FrameworkPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Identifies the <see cref="NextButtonVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonVisibilityProperty = nextButtonVisibilityPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="NextPage"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextPageProperty = DependencyProperty.Register("NextPage", typeof(object), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="PageType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PageTypeProperty = DependencyProperty.Register("PageType", typeof(WizardPageType), typeof(WizardPage), new FrameworkPropertyMetadata(WizardPageType.Interior));

		/// <summary>
		/// Identifies the <see cref="PreviousPage"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PreviousPageProperty = DependencyProperty.Register("PreviousPage", typeof(object), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnButtonEnabledChanged));

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(WizardPage), new FrameworkPropertyMetadata(null, OnTitlePropertyChanged));

		#endregion

		#region Property Changed Callbacks

		/// <summary>
		/// Refreshes the button states of the selected page when a button enabled state of a <see cref="Wizard"/> or <see cref="WizardPage"/> changes.
		/// </summary>
		/// <param name="d">The <see cref="Wizard"/> or <see cref="WizardPage"/> whose property changed.</param>
		/// <param name="e">The event data.</param>
		internal static void OnButtonEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (d as Wizard) ?? ((d is WizardPage) ? ((WizardPage)d).Wizard : null);
			if (wizard != null)
				wizard.SetDefaultButton();
			CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Refreshes the button states of the selected page when a button visible state of a <see cref="Wizard"/> or <see cref="WizardPage"/> changes.
		/// </summary>
		/// <param name="d">The <see cref="Wizard"/> or <see cref="WizardPage"/> whose property changed.</param>
		/// <param name="e">The event data.</param>
		internal static void OnButtonVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			WizardPage page = d as WizardPage;
			if (page != null)
				page.UpdateButtonStates();
			else if ((d is Wizard) && (((Wizard)d).SelectedPage != null))
				((Wizard)d).SelectedPage.UpdateButtonStates();
			OnButtonEnabledChanged(d, e);
		}

		private static void OnTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			WizardPage page = (WizardPage)d;
			if (page.IsSelected)
				page.Wizard.UpdateWindowTitle();
		}

		#endregion

		#region UpdateButtonStates

		/// <summary>
		/// Updates the button visibilities of the page from the page's values, or the owner <see cref="Wizard"/>'s values where the page has none.
		/// </summary>
		internal void UpdateButtonStates() {
			Wizard wizard = this.Wizard;
			if (wizard == null)
				return;

			this.SetValue(backButtonVisibilityPropertyKey, (this.BackButtonVisible ?? wizard.BackButtonVisible) ? Visibility.Visible : Visibility.Collapsed);
			this.SetValue(cancelButtonVisibilityPropertyKey, (this.CancelButtonVisible ?? wizard.CancelButtonVisible) ? Visibility.Visible : Visibility.Collapsed);
			this.SetValue(finishButtonVisibilityPropertyKey, (this.FinishButtonVisible ?? wizard.FinishButtonVisible) ? Visibility.Visible : Visibility.Collapsed);
			this.SetValue(helpButtonVisibilityPropertyKey, (this.HelpButtonVisible ?? wizard.HelpButtonVisible) ? Visibility.Visible : Visibility.Collapsed);
			this.SetValue(nextButtonVisibilityPropertyKey, (this.NextButtonVisible ?? wizard.NextButtonVisible) ? Visibility.Visible : Visibility.Collapsed);
		}

		#endregion

		#region OnCreateAutomationPeer

		/// <summary>
		/// Creates an <see cref="AutomationPeer"/> for this control.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> for this control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new WizardPageWrapperAutomationPeer(this);
		}

		#endregion

		#region BackButtonEnabled

		/// <summary>
		/// Gets or sets whether the Back button is enabled while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Back button is enabled; <b>false</b> if it is disabled; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? BackButtonEnabled {
			get { return (bool?)this.GetValue(BackButtonEnabledProperty); }
			set { this.SetValue(BackButtonEnabledProperty, value); }
		}

		#endregion

		#region BackButtonVisible

		/// <summary>
		/// Gets or sets whether the Back button is visible while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Back button is visible; <b>false</b> if it is hidden; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? BackButtonVisible {
			get { return (bool?)this.GetValue(BackButtonVisibleProperty); }
			set { this.SetValue(BackButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the visibility of the Back button while this page is selected.
		/// </summary>
		/// <value>The <see cref="Visibility"/> of the Back button.</value>
		public Visibility BackButtonVisibility {
			get { return (Visibility)this.GetValue(BackButtonVisibilityProperty); }
		}

		#endregion

		#region CancelButtonEnabled

		/// <summary>
		/// Gets or sets whether the Cancel button is enabled while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Cancel button is enabled; <b>false</b> if it is disabled; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? CancelButtonEnabled {
			get { return (bool?)this.GetValue(CancelButtonEnabledProperty); }
			set { this.SetValue(CancelButtonEnabledProperty, value); }
		}

		#endregion

		#region CancelButtonVisible

		/// <summary>
		/// Gets or sets whether the Cancel button is visible while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Cancel button is visible; <b>false</b> if it is hidden; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? CancelButtonVisible {
			get { return (bool?)this.GetValue(CancelButtonVisibleProperty); }
			set { this.SetValue(CancelButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the visibility of the Cancel button while this page is selected.
		/// </summary>
		/// <value>The <see cref="Visibility"/> of the Cancel button.</value>
		public Visibility CancelButtonVisibility {
			get { return (Visibility)this.GetValue(CancelButtonVisibilityProperty); }
		}

		#endregion

		#region Caption

		/// <summary>
		/// Gets or sets the caption of the page, which is shown in the page header.
		/// </summary>
		/// <value>The caption of the page.</value>
		[Localizability(LocalizationCategory.Title)]
		public string Caption {
			get { return (string)this.GetValue(CaptionProperty); }
			set { this.SetValue(CaptionProperty, value); }
		}

		#endregion

		#region Description

		/// <summary>
		/// Gets or sets the description of the page, which is shown in the page header.
		/// </summary>
		/// <value>The description of the page.</value>
		[Localizability(LocalizationCategory.Text)]
		public string Description {
			get { return (string)this.GetValue(DescriptionProperty); }
			set { this.SetValue(DescriptionProperty, value); }
		}

		#endregion

		#region FinishButtonEnabled

		/// <summary>
		/// Gets or sets whether the Finish button is enabled while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Finish button is enabled; <b>false</b> if it is disabled; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? FinishButtonEnabled {
			get { return (bool?)this.GetValue(FinishButtonEnabledProperty); }
			set { this.SetValue(FinishButtonEnabledProperty, value); }
		}

		#endregion

		#region FinishButtonVisible

		/// <summary>
		/// Gets or sets whether the Finish button is visible while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Finish button is visible; <b>false</b> if it is hidden; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? FinishButtonVisible {
			get { return (bool?)this.GetValue(FinishButtonVisibleProperty); }
			set { this.SetValue(FinishButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the visibility of the Finish button while this page is selected.
		/// </summary>
		/// <value>The <see cref="Visibility"/> of the Finish button.</value>
		public Visibility FinishButtonVisibility {
			get { return (Visibility)this.GetValue(FinishButtonVisibilityProperty); }
		}

		#endregion

		#region HelpButtonEnabled

		/// <summary>
		/// Gets or sets whether the Help button is enabled while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Help button is enabled; <b>false</b> if it is disabled; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? HelpButtonEnabled {
			get { return (bool?)this.GetValue(HelpButtonEnabledProperty); }
			set { this.SetValue(HelpButtonEnabledProperty, value); }
		}

		#endregion

		#region HelpButtonVisible

		/// <summary>
		/// Gets or sets whether the Help button is visible while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Help button is visible; <b>false</b> if it is hidden; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? HelpButtonVisible {
			get { return (bool?)this.GetValue(HelpButtonVisibleProperty); }
			set { this.SetValue(HelpButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the visibility of the Help button while this page is selected.
		/// </summary>
		/// <value>The <see cref="Visibility"/> of the Help button.</value>
		public Visibility HelpButtonVisibility {
			get { return (Visibility)this.GetValue(HelpButtonVisibilityProperty); }
		}

		#endregion

		#region IsSelected

		/// <summary>
		/// Gets or sets whether the page is the selected page of its <see cref="Wizard"/>.
		/// </summary>
		/// <value>
		/// <b>True</b> if the page is the selected page; otherwise, <b>false</b>.
		/// </value>
		public bool IsSelected {
			get {
				Wizard wizard = this.Wizard;
				return (wizard != null) && (wizard.SelectedPage == this);
			}
			set {
				Wizard wizard = this.Wizard;
				if (wizard == null)
					return;
				if (value)
					wizard.SelectedPage = this;
				else if (wizard.SelectedPage == this)
					wizard.SelectedPage = null;
			}
		}

		#endregion

		#region NextButtonEnabled

		/// <summary>
		/// Gets or sets whether the Next button is enabled while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Next button is enabled; <b>false</b> if it is disabled; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? NextButtonEnabled {
			get { return (bool?)this.GetValue(NextButtonEnabledProperty); }
			set { this.SetValue(NextButtonEnabledProperty, value); }
		}

		#endregion

		#region NextButtonVisible

		/// <summary>
		/// Gets or sets whether the Next button is visible while this page is selected.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Next button is visible; <b>false</b> if it is hidden; <see langword="null"/> to use the <see cref="Wizard"/>'s value.
		/// The default value is <see langword="null"/>.
		/// </value>
		public bool? NextButtonVisible {
			get { return (bool?)this.GetValue(NextButtonVisibleProperty); }
			set { this.SetValue(NextButtonVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the visibility of the Next button while this page is selected.
		/// </summary>
		/// <value>The <see cref="Visibility"/> of the Next button.</value>
		public Visibility NextButtonVisibility {
			get { return (Visibility)this.GetValue(NextButtonVisibilityProperty); }
		}

		#endregion

		#region NextPage

		/// <summary>
		/// Gets or sets the page that the Next button moves to.
		/// </summary>
		/// <value>
		/// A <see cref="WizardPage"/>, the <see cref="FrameworkElement.Name"/> of a page or the index of a page; or <see langword="null"/>
		/// to move to the next enabled page. The default value is <see langword="null"/>.
		/// </value>
		public object NextPage {
			get { return this.GetValue(NextPageProperty); }
			set { this.SetValue(NextPageProperty, value); }
		}

		#endregion

		#region PageType

		/// <summary>
		/// Gets or sets the type of the page, which determines how the page is styled by default.
		/// </summary>
		/// <value>A <see cref="WizardPageType"/> value. The default value is <see cref="WizardPageType.Interior"/>.</value>
		public WizardPageType PageType {
			get { return (WizardPageType)this.GetValue(PageTypeProperty); }
			set { this.SetValue(PageTypeProperty, value); }
		}

		#endregion

		#region PreviousPage

		/// <summary>
		/// Gets or sets the page that the Back button moves to.
		/// </summary>
		/// <value>
		/// A <see cref="WizardPage"/>, the <see cref="FrameworkElement.Name"/> of a page or the index of a page; or <see langword="null"/>
		/// to move to the previous enabled page. The default value is <see langword="null"/>.
		/// </value>
		public object PreviousPage {
			get { return this.GetValue(PreviousPageProperty); }
			set { this.SetValue(PreviousPageProperty, value); }
		}

		#endregion

		#region Title

		/// <summary>
		/// Gets or sets the title of the page, which may be used in the window title.
		/// </summary>
		/// <value>The title of the page.</value>
		[Localizability(LocalizationCategory.Title)]
		public string Title {
			get { return (string)this.GetValue(TitleProperty); }
			set { this.SetValue(TitleProperty, value); }
		}

		#endregion

		#region Wizard

		/// <summary>
		/// Gets the <see cref="Wizard"/> that owns the page.
		/// </summary>
		/// <value>The owner <see cref="Wizard"/>, or <see langword="null"/> if the page is in no wizard.</value>
		public Wizard Wizard {
			get { return ItemsControl.ItemsControlFromItemContainer(this) as Wizard; }
		}

		#endregion

	}

}
