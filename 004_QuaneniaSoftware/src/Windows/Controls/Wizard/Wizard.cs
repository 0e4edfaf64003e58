using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Wizard.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Wizard.Themes;
using QuaneniaSoftware.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Wizard {

	/// <summary>
	/// Represents a wizard, which manages a collection of <see cref="WizardPage"/> instances and the user experience of navigating between pages.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Disposing this control would mean the entire app.")]
	[SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Fits best.")]
	[StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(WizardPage))]
	[TemplatePart(Name = PartButtonContainer, Type = typeof(WizardButtonContainer))]
	[TemplatePart(Name = PartTransitionPresenter, Type = typeof(TransitionPresenter))]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "It's unavoidable.")]
	public class Wizard : ItemsControl {

		#region Template Part Constants

		private const string PartButtonContainer = "PART_ButtonContainer";
		private const string PartTransitionPresenter = "PART_TransitionPresenter";

		#endregion

		#region Window Title Constants

		private const string WindowTitleSeparator = " - ";

		#endregion

		#region Static Constructor
		
		/// <summary>
		/// Initializes static members of the <see cref="Wizard"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Unavoidable")]
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Do not care.")]
		static Wizard() {

			// Routed events
			CancelEvent = EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
			FinishEvent = EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
			HelpEvent = EventManager.RegisterRoutedEvent("Help", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
			PreviewCancelEvent = EventManager.RegisterRoutedEvent("PreviewCancel", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
			PreviewFinishEvent = EventManager.RegisterRoutedEvent("PreviewFinish", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
			PreviewHelpEvent = EventManager.RegisterRoutedEvent("PreviewHelp", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(Wizard));
			PreviewSelectedPageChangedEvent = EventManager.RegisterRoutedEvent("PreviewSelectedPageChanged", RoutingStrategy.Tunnel, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
			PreviewSelectedPageChangingEvent = EventManager.RegisterRoutedEvent("PreviewSelectedPageChanging", RoutingStrategy.Tunnel, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
			SelectedPageChangedEvent = EventManager.RegisterRoutedEvent("SelectedPageChanged", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));
			SelectedPageChangingEvent = EventManager.RegisterRoutedEvent("SelectedPageChanging", RoutingStrategy.Bubble, typeof(EventHandler<WizardSelectedPageChangeEventArgs>), typeof(Wizard));

			windowTitleTextPropertyKey = DependencyProperty.RegisterReadOnly("WindowTitleText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata(null));

			// DependencyProperties
			BackButtonEnabledProperty = DependencyProperty.Register("BackButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata(null, WizardPage.OnButtonEnabledChanged));
			BackButtonTextProperty = DependencyProperty.Register("BackButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Back", FrameworkPropertyMetadataOptions.AffectsMeasure));
			BackButtonVisibleProperty = DependencyProperty.Register("BackButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonVisibilityChanged));
			BackwardProgressTransitionDurationProperty = DependencyProperty.Register("BackwardProgressTransitionDuration", typeof(Duration), typeof(Wizard), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))));
			ButtonContainerPaddingProperty = DependencyProperty.Register("ButtonContainerPadding", typeof(Thickness), typeof(Wizard), new FrameworkPropertyMetadata(new Thickness(7), FrameworkPropertyMetadataOptions.AffectsMeasure));
			CancelButtonClosesWindowProperty = DependencyProperty.Register("CancelButtonClosesWindow", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			CancelButtonEnabledProperty = DependencyProperty.Register("CancelButtonEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonEnabledChanged));
			CancelButtonTextProperty = DependencyProperty.Register("CancelButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Cancel", FrameworkPropertyMetadataOptions.AffectsMeasure));
			CancelButtonVisibleProperty = DependencyProperty.Register("CancelButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonVisibilityChanged));
			ExteriorPageWatermarkMinWidthProperty = DependencyProperty.Register("ExteriorPageWatermarkMinWidth", typeof(double), typeof(Wizard), new FrameworkPropertyMetadata(164d, FrameworkPropertyMetadataOptions.AffectsMeasure));
			FinishButtonClosesWindowProperty = DependencyProperty.Register("FinishButtonClosesWindow", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			FinishButtonEnabledProperty = DependencyProperty.Register("FinishButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata(null, WizardPage.OnButtonEnabledChanged));
			FinishButtonTextProperty = DependencyProperty.Register("FinishButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Finish", FrameworkPropertyMetadataOptions.AffectsMeasure));
			FinishButtonVisibleProperty = DependencyProperty.Register("FinishButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonVisibilityChanged));
			ForwardProgressTransitionDurationProperty = DependencyProperty.Register("ForwardProgressTransitionDuration", typeof(Duration), typeof(Wizard), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))));
			HelpButtonEnabledProperty = DependencyProperty.Register("HelpButtonEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonEnabledChanged));
			HelpButtonTextProperty = DependencyProperty.Register("HelpButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Help", FrameworkPropertyMetadataOptions.AffectsMeasure));
			HelpButtonVisibleProperty = DependencyProperty.Register("HelpButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonVisibilityChanged));
			InteriorPageHeaderMinHeightProperty = DependencyProperty.Register("InteriorPageHeaderMinHeight", typeof(double), typeof(Wizard), new FrameworkPropertyMetadata(56d, FrameworkPropertyMetadataOptions.AffectsMeasure));
			IsWindowDialogResultUpdatingEnabledProperty = DependencyProperty.Register("IsWindowDialogResultUpdatingEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(false));
			NavigationCommandsEnabledProperty = DependencyProperty.Register("NavigationCommandsEnabled", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true));
			NextButtonEnabledProperty = DependencyProperty.Register("NextButtonEnabled", typeof(bool?), typeof(Wizard), new FrameworkPropertyMetadata(null, WizardPage.OnButtonEnabledChanged));
			NextButtonTextProperty = DependencyProperty.Register("NextButtonText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Next", FrameworkPropertyMetadataOptions.AffectsMeasure));
			NextButtonVisibleProperty = DependencyProperty.Register("NextButtonVisible", typeof(bool), typeof(Wizard), new FrameworkPropertyMetadata(true, WizardPage.OnButtonVisibilityChanged));
			PageSequenceTypeProperty = DependencyProperty.Register("PageSequenceType", typeof(WizardPageSequenceType), typeof(Wizard), new FrameworkPropertyMetadata(WizardPageSequenceType.Normal, OnPageSequenceTypePropertyChanged));
			SelectedPageProperty = DependencyProperty.Register("SelectedPage", typeof(WizardPage), typeof(Wizard), new FrameworkPropertyMetadata(null, OnSelectedPagePropertyChanged, coerceSelectedPageCallback));
			TransitionDefaultDirectionProperty = DependencyProperty.Register("TransitionDefaultDirection", typeof(TransitionDirection), typeof(Wizard), new FrameworkPropertyMetadata(TransitionDirection.ToAny));
			TransitionSelectorProperty = DependencyProperty.Register("TransitionSelector", typeof(TransitionSelector), typeof(Wizard), new FrameworkPropertyMetadata(null));
			WindowCancelButtonProperty = DependencyProperty.Register("WindowCancelButton", typeof(WizardWindowCancelButton), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowCancelButton.Cancel, OnWindowButtonPropertyChanged));
			WindowDefaultButtonProperty = DependencyProperty.Register("WindowDefaultButton", typeof(WizardWindowDefaultButton), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowDefaultButton.FinishThenNext, OnWindowButtonPropertyChanged));
			WindowTitleTextProperty = windowTitleTextPropertyKey.DependencyProperty;
			WindowTitleBaseTextProperty = DependencyProperty.Register("WindowTitleBaseText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Untitled", OnWindowTitlePropertyChanged));
			WindowTitleBehaviorProperty = DependencyProperty.Register("WindowTitleBehavior", typeof(WizardWindowTitleBehavior), typeof(Wizard), new FrameworkPropertyMetadata(WizardWindowTitleBehavior.None, OnWindowTitlePropertyChanged));
			WindowTitleCustomPageTextProperty = DependencyProperty.Register("WindowTitleCustomPageText", typeof(string), typeof(Wizard), new FrameworkPropertyMetadata("Page {0} of {1}: {2} - {3}", OnWindowTitlePropertyChanged));

			// Command handlers
			EventManager.RegisterClassHandler(typeof(Wizard), CancelEvent, new RoutedEventHandler(OnCancelEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), FinishEvent, new RoutedEventHandler(OnFinishEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), HelpEvent, new RoutedEventHandler(OnHelpEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewCancelEvent, new RoutedEventHandler(OnPreviewCancelEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewFinishEvent, new RoutedEventHandler(OnPreviewFinishEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewHelpEvent, new RoutedEventHandler(OnPreviewHelpEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewSelectedPageChangedEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnPreviewSelectedPageChangedEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), PreviewSelectedPageChangingEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnPreviewSelectedPageChangingEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), SelectedPageChangedEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnSelectedPageChangedEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), SelectedPageChangingEvent, new EventHandler<WizardSelectedPageChangeEventArgs>(OnSelectedPageChangingEvent));
			EventManager.RegisterClassHandler(typeof(Wizard), TransitionPresenter.TransitionCompletedEvent, new RoutedPropertyChangedEventHandler<object>(OnTransitionCompletedEvent));

			// Override metadata
			IsTabStopProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
			KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(KeyboardNavigationMode.Contained));

			// Register themed resources when hosted in the browser
			if (BrowserInteropHelper.IsBrowserHosted)
				new WizardAssemblyThemedResourceDictionaryRegistrar().Register();
		}
		
		#endregion

		#region Routed Events

		/// <summary>
		/// Occurs when the wizard is cancelled, generally via a Cancel button click.
		/// </summary>
		[Description("Occurs when the wizard is cancelled, generally via a Cancel button click.")]
		public event RoutedEventHandler Cancel {
			add { this.AddHandler(Wizard.CancelEvent, value); }
			remove { this.RemoveHandler(Wizard.CancelEvent, value); }
		}

		/// <summary>
		/// Occurs when the wizard is finished, generally via a Finish button click.
		/// </summary>
		[Description("Occurs when the wizard is finished, generally via a Finish button click.")]
		public event RoutedEventHandler Finish {
			add { this.AddHandler(Wizard.FinishEvent, value); }
			remove { this.RemoveHandler(Wizard.FinishEvent, value); }
		}

		/// <summary>
		/// Occurs when help is requested for the wizard, generally via a Help button click.
		/// </summary>
		[Description("Occurs when help is requested for the wizard, generally via a Help button click.")]
		public event RoutedEventHandler Help {
			add { this.AddHandler(Wizard.HelpEvent, value); }
			remove { this.RemoveHandler(Wizard.HelpEvent, value); }
		}

		/// <summary>
		/// Occurs when the wizard is cancelled, generally via a Cancel button click.
		/// </summary>
		[Description("Occurs when the wizard is cancelled, generally via a Cancel button click.")]
		public event RoutedEventHandler PreviewCancel {
			add { this.AddHandler(Wizard.PreviewCancelEvent, value); }
			remove { this.RemoveHandler(Wizard.PreviewCancelEvent, value); }
		}

		/// <summary>
		/// Occurs when the wizard is finished, generally via a Finish button click.
		/// </summary>
		[Description("Occurs when the wizard is finished, generally via a Finish button click.")]
		public event RoutedEventHandler PreviewFinish {
			add { this.AddHandler(Wizard.PreviewFinishEvent, value); }
			remove { this.RemoveHandler(Wizard.PreviewFinishEvent, value); }
		}

		/// <summary>
		/// Occurs when help is requested for the wizard, generally via a Help button click.
		/// </summary>
		[Description("Occurs when help is requested for the wizard, generally via a Help button click.")]
		public event RoutedEventHandler PreviewHelp {
			add { this.AddHandler(Wizard.PreviewHelpEvent, value); }
			remove { this.RemoveHandler(Wizard.PreviewHelpEvent, value); }
		}
		
		/// <summary>
		/// Occurs after the wizard's SelectedPage property has changed.
		/// </summary>
		[Description("Occurs after the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> PreviewSelectedPageChanged {
			add { this.AddHandler(Wizard.PreviewSelectedPageChangedEvent, value); }
			remove { this.RemoveHandler(Wizard.PreviewSelectedPageChangedEvent, value); }
		}

		/// <summary>
		/// Occurs before the wizard's SelectedPage property has changed.
		/// </summary>
		[Description("Occurs before the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> PreviewSelectedPageChanging {
			add { this.AddHandler(Wizard.PreviewSelectedPageChangingEvent, value); }
			remove { this.RemoveHandler(Wizard.PreviewSelectedPageChangingEvent, value); }
		}

		/// <summary>
		/// Occurs after the wizard's SelectedPage property has changed.
		/// </summary>
		[Description("Occurs after the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> SelectedPageChanged {
			add { this.AddHandler(Wizard.SelectedPageChangedEvent, value); }
			remove { this.RemoveHandler(Wizard.SelectedPageChangedEvent, value); }
		}

		/// <summary>
		/// Occurs before the wizard's SelectedPage property has changed.
		/// </summary>
		[Description("Occurs before the wizard's SelectedPage property has changed.")]
		public event EventHandler<WizardSelectedPageChangeEventArgs> SelectedPageChanging {
			add { this.AddHandler(Wizard.SelectedPageChangingEvent, value); }
			remove { this.RemoveHandler(Wizard.SelectedPageChangingEvent, value); }
		}
	
		#endregion

		#region Routed Event IDs
		
		/// <summary>
		/// Identifies the Cancel routed event.
		/// </summary>
		public static readonly RoutedEvent CancelEvent;
		
		/// <summary>
		/// Identifies the Finish routed event.
		/// </summary>
		public static readonly RoutedEvent FinishEvent;

		/// <summary>
		/// Identifies the Help routed event.
		/// </summary>
		public static readonly RoutedEvent HelpEvent;

		/// <summary>
		/// Identifies the PreviewCancel routed event.
		/// </summary>
		public static readonly RoutedEvent PreviewCancelEvent;
		
		/// <summary>
		/// Identifies the PreviewFinish routed event.
		/// </summary>
		public static readonly RoutedEvent PreviewFinishEvent;

		/// <summary>
		/// Identifies the PreviewHelp routed event.
		/// </summary>
		public static readonly RoutedEvent PreviewHelpEvent;

		/// <summary>
		/// Identifies the PreviewSelectedPageChanged routed event.
		/// </summary>
		public static readonly RoutedEvent PreviewSelectedPageChangedEvent;

		/// <summary>
		/// Identifies the PreviewSelectedPageChanging routed event.
		/// </summary>
		public static readonly RoutedEvent PreviewSelectedPageChangingEvent;

		/// <summary>
		/// Identifies the SelectedPageChanged routed event.
		/// </summary>
		public static readonly RoutedEvent SelectedPageChangedEvent;	

		/// <summary>
		/// Identifies the SelectedPageChanging routed event.
		/// </summary>
		public static readonly RoutedEvent SelectedPageChangingEvent;	
		
		#endregion
		
		#region Dependency Property Keys

		private static readonly DependencyPropertyKey windowTitleTextPropertyKey;

		#endregion

		#region Dependency Property IDs

		/// <summary>
		/// Identifies the <see cref="BackButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="BackButtonText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonTextProperty;
		
		/// <summary>
		/// Identifies the <see cref="BackButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackButtonVisibleProperty;

		/// <summary>
		/// Identifies the <see cref="BackwardProgressTransitionDuration"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackwardProgressTransitionDurationProperty;
	
		/// <summary>
		/// Identifies the <see cref="ButtonContainerPadding"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ButtonContainerPaddingProperty;

		/// <summary>
		/// Identifies the <see cref="CancelButtonClosesWindow"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonClosesWindowProperty;

		/// <summary>
		/// Identifies the <see cref="CancelButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="CancelButtonText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonTextProperty;
		
		/// <summary>
		/// Identifies the <see cref="CancelButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CancelButtonVisibleProperty;

		/// <summary>
		/// Identifies the <see cref="ExteriorPageWatermarkMinWidth"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ExteriorPageWatermarkMinWidthProperty;

		/// <summary>
		/// Identifies the <see cref="FinishButtonClosesWindow"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonClosesWindowProperty;

		/// <summary>
		/// Identifies the <see cref="FinishButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="FinishButtonText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonTextProperty;
		
		/// <summary>
		/// Identifies the <see cref="FinishButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FinishButtonVisibleProperty;

		/// <summary>
		/// Identifies the <see cref="ForwardProgressTransitionDuration"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ForwardProgressTransitionDurationProperty;

		/// <summary>
		/// Identifies the <see cref="HelpButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="HelpButtonText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonTextProperty;

		/// <summary>
		/// Identifies the <see cref="HelpButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HelpButtonVisibleProperty;

		/// <summary>
		/// Identifies the <see cref="InteriorPageHeaderMinHeight"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InteriorPageHeaderMinHeightProperty;

		/// <summary>
		/// Identifies the <see cref="IsWindowDialogResultUpdatingEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsWindowDialogResultUpdatingEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="NavigationCommandsEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NavigationCommandsEnabledProperty;
	
		/// <summary>
		/// Identifies the <see cref="NextButtonEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonEnabledProperty;

		/// <summary>
		/// Identifies the <see cref="NextButtonText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonTextProperty;
		
		/// <summary>
		/// Identifies the <see cref="NextButtonVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NextButtonVisibleProperty;

		/// <summary>
		/// Identifies the <see cref="PageSequenceType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PageSequenceTypeProperty;

		/// <summary>
		/// Identifies the <see cref="SelectedPage"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedPageProperty;

		/// <summary>
		/// Identifies the <see cref="TransitionDefaultDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionDefaultDirectionProperty;

		/// <summary>
		/// Identifies the <see cref="TransitionSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TransitionSelectorProperty;

		/// <summary>
		/// Identifies the <see cref="WindowCancelButton"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowCancelButtonProperty;

		/// <summary>
		/// Identifies the <see cref="WindowDefaultButton"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowDefaultButtonProperty;

		/// <summary>
		/// Identifies the <see cref="WindowTitleText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowTitleTextProperty;

		/// <summary>
		/// Identifies the <see cref="WindowTitleBaseText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowTitleBaseTextProperty;

		/// <summary>
		/// Identifies the <see cref="WindowTitleBehavior"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowTitleBehaviorProperty;

		/// <summary>
		/// Identifies the <see cref="WindowTitleCustomPageText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty WindowTitleCustomPageTextProperty;
		
		#endregion

		#region Fields

		private System.Collections.Specialized.StringCollection backStack = new StringCollection();
		private QuaneniaSoftware.Products.QuaneniaLicenseToken licenseToken = null;
		private WizardPageSelectionFlags nextSelectionFlags = WizardPageSelectionFlags.Default;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Wizard"/> class.
		/// </summary>
		public Wizard() {

			// Hook up events
			this.Loaded += new RoutedEventHandler(OnLoaded);
			this.Unloaded += new RoutedEventHandler(OnUnloaded);

			// Command bindings
			this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, new ExecutedRoutedEventHandler(OnNavigationCommandsBrowseBackExecuted), new CanExecuteRoutedEventHandler(OnNavigationCommandsBrowseBackCanExecute)));
			this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseForward, new ExecutedRoutedEventHandler(OnNavigationCommandsBrowseForwardExecuted), new CanExecuteRoutedEventHandler(OnNavigationCommandsBrowseForwardCanExecute)));
		}

		#endregion
		
		#region Event Handlers
		
		private void OnNavigationCommandsBrowseBackCanExecute(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = (this.NavigationCommandsEnabled) ? WizardCommands.PreviousPage.CanExecute(null, this) : false;

		private void OnNavigationCommandsBrowseBackExecuted(object sender, ExecutedRoutedEventArgs e) => this.BacktrackToPreviousPage();

		private void OnNavigationCommandsBrowseForwardCanExecute(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = (this.NavigationCommandsEnabled) ? WizardCommands.NextPage.CanExecute(null, this) : false;

		private void OnNavigationCommandsBrowseForwardExecuted(object sender, ExecutedRoutedEventArgs e) => this.GoToNextPage();

		/// <summary>
		/// Coerces the SelectedPage property.
		/// </summary>
		/// <param name="depObj">The related DependencyObject.</param>
		/// <param name="newValue">The new value.</param>
		/// <returns>The new value.</returns>
		private static object coerceSelectedPageCallback(DependencyObject depObj, object newValue) {
			Wizard wizard = (Wizard)depObj;
			WizardPage wizardPage = (WizardPage)newValue;

			// If the page is actually being changed
			if (wizardPage != null) {

				// Validate
				if (wizard.Items.Contains(wizardPage) == false) { wizard.nextSelectionFlags = WizardPageSelectionFlags.Default; return wizard.SelectedPage; }

				// Only allow the first pages to be reached by an unlicensed product
				if ((wizard.IsLoaded) && (wizard.licenseToken != null) && (!wizard.licenseToken.IsValid) && (!wizard.licenseToken.IsUnlicensedProduct) && (wizard.Items.IndexOf(wizardPage) > 1)) {
					string message = "PLEASE REGISTER: Visit http://www.vendor.example/product/default.aspx?productId=1 to register your product.";

					// If in the browser, output more information
					if (BrowserInteropHelper.IsBrowserHosted)
						message = message + Environment.NewLine + Environment.NewLine + "More information: http://www.vendor.example/product/errormessage.aspx?productId=1&messageIndex=0";
					MessageBox.Show(message, "Shared.WPF.v3.0", MessageBoxButton.OK, MessageBoxImage.Information);
					wizard.nextSelectionFlags = WizardPageSelectionFlags.Default;
					return wizard.SelectedPage;
				}
			}

			// Raise a preview event first
			WizardSelectedPageChangeEventArgs e = new WizardSelectedPageChangeEventArgs(wizard.SelectedPage, wizardPage, wizard.nextSelectionFlags, Wizard.PreviewSelectedPageChangingEvent);
			e.Source = wizard;
			wizard.RaiseEvent(e);

			// Raise an unselecting event
			if ((!e.Handled) && (e.OldSelectedPage != null)) {
				e.Source = e.OldSelectedPage;
				e.RoutedEvent = WizardPage.UnselectingEvent;
				e.OldSelectedPage.OnUnselecting(e);
			}

			// Raise a selecting event
			if ((!e.Handled) && (e.NewSelectedPage != null)) {
				e.Source = e.NewSelectedPage;
				e.RoutedEvent = WizardPage.SelectingEvent;
				e.NewSelectedPage.OnSelecting(e);
			}

			// Raise the changing event
			if (!e.Handled) {
				e.Source = wizard;
				e.RoutedEvent = Wizard.SelectedPageChangingEvent;
				wizard.RaiseEvent(e);
			}

			// Cancel out
			if (e.Cancel) {
				// Ensure selection flags are set back to the default state
				wizard.nextSelectionFlags = WizardPageSelectionFlags.Default;
				return wizard.SelectedPage;
			}

			// Allow the change
			return e.NewSelectedPage;
		}

		internal WizardPage GetNextPage(int index, bool searchForward, bool allowWrap) {
			int i = index;
			for (int attempt = 0; attempt < Items.Count; attempt++) {

				// Increment or decrement the index
				if (searchForward)
					i++;
				else
					i--;

				// Wrap around if allowed
				if (i >= Items.Count) {
					if (allowWrap)
						i = 0;
					else
						return null;
				}
				else if (i < 0) {
					if (allowWrap)
						i = Items.Count - 1;
					else
						return null;
				}

				// Try to get a page at the current index
				WizardPage page = Items[i] as WizardPage;

				// If we had a valid page and it's enabled, return it
				if ((page != null) && (page.IsEnabled))
					return page;
			}
			return null;
		}

		internal Window GetParentWindow() {

			DependencyObject parent = this;
			while (true) {
				// Try to find a window in the visual hierarchy
				parent = VisualTreeHelper.GetParent(parent);
				if (parent == null)
					return null;
				Window window = parent as Window;
				if (window != null)
					return window;
			}
		}

		internal WizardPage GetPageFromLookupValue(string pageName) {
			foreach (WizardPage wizardPage in this.Items) {
				if (wizardPage.Name == pageName)
					return wizardPage;
			}

			return null;
		}

		private void GrabFocus() {
			Window window = Window.GetWindow(this);
			if ((window == null) || (!window.IsKeyboardFocused))
				return;

			DispatcherOperationCallback callback = delegate(object arg) {
				if ((!this.IsKeyboardFocusWithin) && (this.SelectedPage != null))
					this.SelectedPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
				return null;
			};

			this.Dispatcher.BeginInvoke(DispatcherPriority.Background, callback, null);
		}
		
		#endregion

		#region InDesignMode

		internal bool InDesignMode {
			get { return DesignerProperties.GetIsInDesignMode(this); }
		}

		#endregion

		#region OnCancel

		private static void OnCancelEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnCancel(e);
		}

		/// <summary>
		/// Called when the Cancel routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnCancel(RoutedEventArgs e) { }

		#endregion

		#region OnLoaded

		private void OnLoaded(object sender, RoutedEventArgs e) {

			// Create the license token
			licenseToken = new QuaneniaSoftware.Products.Wizard.WizardLicenseToken(this);

			// If focus is already within, skip this
			if (this.IsKeyboardFocusWithin) return;

			// If we don't have a selected page, skip this
			if (this.SelectedPage == null) return;

			// If in the browser, skip this
			if (BrowserInteropHelper.IsBrowserHosted) return;

			// Focus
			this.GrabFocus();
		}

		#endregion

		#region OnPageSequenceTypePropertyChanged

		private static void OnPageSequenceTypePropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)element;
			wizard.PageStack.Clear();
			if (wizard.PageSequenceType == WizardPageSequenceType.Stack)
				if ((wizard.SelectedPage != null) && (wizard.SelectedPage.Name != null))
					wizard.PageStack.Add(wizard.SelectedPage.Name);
		}

		#endregion

		#region OnPreviewCancel

		private static void OnPreviewCancelEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnPreviewCancel(e);
		}

		/// <summary>
		/// Called when the PreviewCancel routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnPreviewCancel(RoutedEventArgs e) { }

		#endregion

		#region OnPreviewFinish

		private static void OnPreviewFinishEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnPreviewFinish(e);
		}

		/// <summary>
		/// Called when the PreviewFinish routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnPreviewFinish(RoutedEventArgs e) { }

		#endregion

		#region OnPreviewHelp

		private static void OnPreviewHelpEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnPreviewHelp(e);
		}

		/// <summary>
		/// Called when the PreviewHelp routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnPreviewHelp(RoutedEventArgs e) { }

		#endregion

		#region OnPreviewSelectedPageChanged

		private static void OnPreviewSelectedPageChangedEvent(object sender, WizardSelectedPageChangeEventArgs e) {
			((Wizard)sender).OnPreviewSelectedPageChanged(e);
		}

		/// <summary>
		/// Raises the PreviewSelectedPageChanged event.
		/// </summary>
		/// <param name="e">A WizardSelectionChangedEventArgs containing the event data.</param>
		protected virtual void OnPreviewSelectedPageChanged(WizardSelectedPageChangeEventArgs e) { }

		#endregion

		#region OnPreviewSelectedPageChanging

		private static void OnPreviewSelectedPageChangingEvent(object sender, WizardSelectedPageChangeEventArgs e) {
			((Wizard)sender).OnPreviewSelectedPageChanging(e);
		}

		/// <summary>
		/// Raises the PreviewSelectedPageChanging event.
		/// </summary>
		/// <param name="e">A WizardSelectionChangedEventArgs containing the event data.</param>
		protected virtual void OnPreviewSelectedPageChanging(WizardSelectedPageChangeEventArgs e) { }

		#endregion

		#region OnFinish

		private static void OnFinishEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnFinish(e);
		}

		/// <summary>
		/// Called when the Finish routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnFinish(RoutedEventArgs e) { }

		#endregion

		#region OnHelp

		private static void OnHelpEvent(object sender, RoutedEventArgs e) {
			((Wizard)sender).OnHelp(e);
		}

		/// <summary>
		/// Called when the Help routed event is raised.  This method performs no actions by default.
		/// </summary>
		protected virtual void OnHelp(RoutedEventArgs e) { }

		#endregion

		#region OnSelectedPageChanged

		private static void OnSelectedPageChangedEvent(object sender, WizardSelectedPageChangeEventArgs e) {
			((Wizard)sender).OnSelectedPageChanged(e);
		}

		/// <summary>
		/// Raises the SelectedPageChanged event.
		/// </summary>
		/// <param name="e">A WizardSelectionChangedEventArgs containing the event data.</param>
		protected virtual void OnSelectedPageChanged(WizardSelectedPageChangeEventArgs e) { }

		#endregion

		#region OnSelectedPageChanging

		private static void OnSelectedPageChangingEvent(object sender, WizardSelectedPageChangeEventArgs e) {
			((Wizard)sender).OnSelectedPageChanging(e);
		}

		/// <summary>
		/// Raises the SelectedPageChanging event.
		/// </summary>
		/// <param name="e">A WizardSelectionChangedEventArgs containing the event data.</param>
		protected virtual void OnSelectedPageChanging(WizardSelectedPageChangeEventArgs e) { }

		#endregion

		#region OnSelectedPagePropertyChanged

		private static void OnSelectedPagePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)depObj;

			// Create the event arguments
			WizardSelectedPageChangeEventArgs changeEvent = new WizardSelectedPageChangeEventArgs((WizardPage)e.OldValue, (WizardPage)e.NewValue, wizard.nextSelectionFlags, Wizard.PreviewSelectedPageChangedEvent);
			changeEvent.Source = wizard;
			wizard.nextSelectionFlags = WizardPageSelectionFlags.Default;

			// Setup transition options
			wizard.TransitionForSelection(changeEvent.OldSelectedPage, changeEvent.NewSelectedPage, changeEvent.SelectionFlags);

			// If we should add it to the page stack, do so now
			if ((changeEvent.NewSelectedPage != null) && (changeEvent.NewSelectedPage.Name != null) && (wizard.PageSequenceType == WizardPageSequenceType.Stack)
				&& ((changeEvent.SelectionFlags & WizardPageSelectionFlags.ForwardProgress) == WizardPageSelectionFlags.ForwardProgress)) {

				// Insert the page at the beginning/top of the page stack
				if ((wizard.PageStack.Count == 0) || (wizard.PageStack[0] != changeEvent.NewSelectedPage.Name))
					wizard.PageStack.Insert(0, changeEvent.NewSelectedPage.Name);
			}

			// Announce default button changes
			wizard.UpdateWindowTitle();
			wizard.SetDefaultButton();

			if (changeEvent.NewSelectedPage != null)
				changeEvent.NewSelectedPage.UpdateButtonStates();

			// Raise automation events
			if (changeEvent.OldSelectedPage != null) {
				WizardPageAutomationPeer oldPagePeer = (UIElementAutomationPeer.FromElement(wizard) as WizardAutomationPeer)?.GetPageAutomationPeer(changeEvent.OldSelectedPage);
				if (oldPagePeer != null)
					oldPagePeer.RaiseIsSelectedPropertyChangedEvent();
			}
			if (changeEvent.NewSelectedPage != null) {
				WizardPageAutomationPeer pagePeer = (UIElementAutomationPeer.FromElement(wizard) as WizardAutomationPeer)?.GetPageAutomationPeer(changeEvent.NewSelectedPage);
				if (pagePeer != null) {
					pagePeer.RaiseIsSelectedPropertyChangedEvent();
					pagePeer.RaiseElementSelectedEvent();
				}
			}

			// Raise preview
			wizard.RaiseEvent(changeEvent);

			// Raise unselected event
			if ((!changeEvent.Handled) && (changeEvent.OldSelectedPage != null)) {
				changeEvent.Source = changeEvent.OldSelectedPage;
				changeEvent.RoutedEvent = WizardPage.UnselectedEvent;
				changeEvent.OldSelectedPage.OnUnselected(changeEvent);
			}

			// Raise selected event
			if ((!changeEvent.Handled) && (changeEvent.NewSelectedPage != null)) {
				changeEvent.Source = changeEvent.NewSelectedPage;
				changeEvent.RoutedEvent = WizardPage.SelectedEvent;
				changeEvent.NewSelectedPage.OnSelected(changeEvent);
			}

			// Announce selection has changed
			if (!changeEvent.Handled) {
				changeEvent.Source = wizard;
				changeEvent.RoutedEvent = Wizard.SelectedPageChangedEvent;
				wizard.RaiseEvent(changeEvent);
			}

			// Refresh the commands manually
			CommandManager.InvalidateRequerySuggested();
		}

		#endregion

		#region OnTransitionCompletedEvent

		private static void OnTransitionCompletedEvent(object sender, RoutedPropertyChangedEventArgs<object> e) {
			Wizard wizard = sender as Wizard;
			TransitionPresenter transitionPresenter = e.OriginalSource as TransitionPresenter;
			WizardPage oldPage = e.OldValue as WizardPage;
			WizardPage newPage = e.NewValue as WizardPage;

			// Hide the old page now, unless at design time
			if ((oldPage != null) && ((wizard == null) || (!wizard.InDesignMode)))
				oldPage.Visibility = Visibility.Collapsed;
			
			// Show the new page now
			if (newPage == null) return;
			newPage.Visibility = Visibility.Visible;

			// Ensure we're handling the correct event
			if ((transitionPresenter == null) || (transitionPresenter.IsTransitioning) || (wizard == null)) return;
			
			// If the focus is within the wizard, focus the new page
			if (!wizard.IsKeyboardFocusWithin) return;
			wizard.UpdateLayout();
			newPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
		}

		#endregion
		
		#region OnUnloaded

		private void OnUnloaded(object sender, RoutedEventArgs e) {
		
			// Release the license
			if (this.licenseToken != null) {
				licenseToken.Dispose();
				licenseToken = null;
			}
		}

		#endregion

		#region OnWindowButtonPropertyChanged
		
		private static void OnWindowButtonPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)depObj;
			wizard.SetDefaultButton();
		}

		#endregion

		#region OnWindowTitlePropertyChanged
		
		private static void OnWindowTitlePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e) {
			Wizard wizard = (Wizard)depObj;
			wizard.UpdateWindowTitle();
		}
		#endregion
	
		#region PageStack

		internal StringCollection PageStack {
			get { return this.backStack; }
		}

		#endregion

		#region PartTransitionPresenter

		private TransitionPresenter TransitionPresenter {
			get { return this.GetTemplateChild(PartTransitionPresenter)  as TransitionPresenter; }
		}

		#endregion

		#region TransitionForSelection

		private void TransitionForSelection(WizardPage oldPage, WizardPage newPage, WizardPageSelectionFlags selectionFlags) {
			TransitionPresenter transitionPresenter = this.TransitionPresenter;
			if (transitionPresenter != null) {

				// Setup transition
				if ((selectionFlags & WizardPageSelectionFlags.BackwardProgress) != WizardPageSelectionFlags.BackwardProgress) {
					transitionPresenter.DefaultDuration = this.ForwardProgressTransitionDuration;
					transitionPresenter.DefaultMode = TransitionMode.Normal;
				}
				else {
					transitionPresenter.DefaultDuration = this.BackwardProgressTransitionDuration;
					transitionPresenter.DefaultMode = TransitionMode.Reverse;
				}

				// Setup content
				transitionPresenter.Content = newPage;
			}
			else {
				// Without a transition presenter, toggle the page visibility directly
				if (newPage != null) newPage.Visibility = Visibility.Visible;
				if ((oldPage != null) && (this.InDesignMode == false)) oldPage.Visibility = Visibility.Collapsed;
			}

			// If the focus is within the wizard, focus the selected page now
			if ((this.IsKeyboardFocusWithin) && (this.SelectedPage != null)) {
				this.UpdateLayout();
				this.SelectedPage.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
			}
		}
		
		#endregion

		#region SetDefaultButton

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="They are logically related and it would not add to the readability to split them up.")]
		internal void SetDefaultButton() {
			if (this.ButtonContainer == null) return;

			// Default buttons are not updated at design time
			if (this.InDesignMode) return;

			// Determine which button should be the default
			WizardWindowDefaultButton button = this.WindowDefaultButton;
			switch (button) {
				case WizardWindowDefaultButton.FinishThenNext:
					button = WizardWindowDefaultButton.Next;
					if ((this.SelectedPage != null) && (this.ButtonContainer.FinishButton is Button) && (this.SelectedPage.FinishButtonVisibility == Visibility.Visible) && (WizardCommands.Finish.CanExecute(null, this)))
						button = WizardWindowDefaultButton.Finish;
					break;
				case WizardWindowDefaultButton.NextThenFinish:
					button = WizardWindowDefaultButton.Finish;
					if ((this.SelectedPage != null) && (this.ButtonContainer.NextButton is Button) && (this.SelectedPage.NextButtonVisibility == Visibility.Visible) && (WizardCommands.NextPage.CanExecute(null, this)))
						button = WizardWindowDefaultButton.Next;
					break;
			}

			// Set window defaults
			Button nextButton = this.ButtonContainer.NextButton as Button;
			Button finishButton = this.ButtonContainer.FinishButton as Button;
			switch (button) {
				case WizardWindowDefaultButton.Next:
					if (nextButton != null)
						nextButton.IsDefault = true;
					if (finishButton != null)
						finishButton.IsDefault = false;
					break;
				case WizardWindowDefaultButton.Finish:
					if (nextButton != null)
						nextButton.IsDefault = false;
					if (finishButton != null)
						finishButton.IsDefault = true;
					break;
				default:
					// Reset all default states
					if ((nextButton != null) && (nextButton.IsDefault))
						nextButton.IsDefault = false;
					if ((finishButton != null) && (finishButton.IsDefault))
						finishButton.IsDefault = false;
					break;
			}

			// Set the window cancel button
			WizardWindowCancelButton cancelButton = this.WindowCancelButton;
			Button cancel = this.ButtonContainer.CancelButton as Button;
			if (cancel == null) return;
			if (cancelButton == WizardWindowCancelButton.Cancel)
				cancel.IsCancel = true;
			else if (cancel.IsCancel)
				cancel.IsCancel = false;
		}

		#endregion

		#region UpdateWindowTitle

		/// <summary>
		/// Updates the window title text and the parent window's title based on the <see cref="WindowTitleBehavior"/>.
		/// </summary>
		public void UpdateWindowTitle() {

			// The title is not updated at design time
			if (this.InDesignMode)
				return;

			string newName = this.WindowTitleBaseText;

			if ((this.SelectedPage != null) && (this.WindowTitleBehavior != WizardWindowTitleBehavior.None)) {
				newName = string.Empty;
				switch (this.WindowTitleBehavior) {
					case WizardWindowTitleBehavior.PageTitle:
						if (this.SelectedPage.Title != null)
							newName = this.SelectedPage.Title;
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							newName = this.WindowTitleBaseText + (!string.IsNullOrEmpty(newName) ? WindowTitleSeparator : string.Empty) + newName;
						break;
					case WizardWindowTitleBehavior.PageCaption:
						if (this.SelectedPage.Caption != null)
							newName = this.SelectedPage.Caption;
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							newName = this.WindowTitleBaseText + (!string.IsNullOrEmpty(newName) ? WindowTitleSeparator : string.Empty) + newName;
						break;
					case WizardWindowTitleBehavior.Custom:
						newName = string.Format(CultureInfo.CurrentCulture, this.WindowTitleCustomPageText, this.SelectedIndex + 1, this.Items.Count, this.SelectedPage.Title, this.SelectedPage.Caption, this.SelectedPage.Description);
						if (!string.IsNullOrEmpty(this.WindowTitleBaseText))
							newName = this.WindowTitleBaseText + WindowTitleSeparator + newName;
						break;
				}
			}

			// Update the text
			this.WindowTitleText = newName;

			if (this.WindowTitleBehavior == WizardWindowTitleBehavior.None)
				return;

			// Update the parent Window
			Window parentWindow = this.GetParentWindow();
			if (parentWindow != null)
				parentWindow.Title = newName;
		}

		#endregion

		#region BackButtonEnabled

		/// <summary>
		/// Gets or sets whether the Back button is enabled.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Back button is enabled; otherwise, <b>false</b>. The default
		/// value is <see langword="null"/>.
		/// </value>
		public bool? BackButtonEnabled {
			get { return (bool?)this.GetValue(BackButtonEnabledProperty); }
			set { this.SetValue(BackButtonEnabledProperty, value); }
		}

		#endregion
		
		#region BackButtonText
		
		/// <summary>
		/// Gets or sets the text on the Back button.
		/// </summary>
		/// <value>A <see cref="String"/> value indicating the Back button text.
		/// The default is "Back".</value>
		[Localizability(LocalizationCategory.Text)]
		public string BackButtonText {
			get { return (string)this.GetValue(BackButtonTextProperty); }
			set { this.SetValue(BackButtonTextProperty, value); }
		}

		#endregion

		#region BackButtonVisible

		/// <summary>
		/// Gets or sets whether the Back button is visible.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Back button is visible; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool BackButtonVisible {
			get { return (bool)this.GetValue(BackButtonVisibleProperty); }
			set { this.SetValue(BackButtonVisibleProperty, value); }
		}

		#endregion
	
		#region BacktrackToPage

		/// <summary>
		/// Backtracks the wizard to the specified page.
		/// </summary>
		/// <param name="page">The <see cref="WizardPage"/> to backtrack to.</param>
		public void BacktrackToPage(WizardPage page) {
			WizardCommands.BacktrackToPage.Execute(page, this);
		}

		#endregion
		
		#region BacktrackToPreviousPage

		/// <summary>
		/// Backtracks the wizard to the previous page.
		/// </summary>
		public void BacktrackToPreviousPage() {
			WizardCommands.PreviousPage.Execute(null, this);
		}

		#endregion
		
		#region BackwardProgressTransitionDuration

		/// <summary>
		/// Gets or sets the transition duration used when moving backward through the wizard pages.
		/// </summary>
		/// <value>A <see cref="Duration"/> indicating the transition duration for backward progress.</value>
		public Duration BackwardProgressTransitionDuration {
			get { return (Duration)this.GetValue(BackwardProgressTransitionDurationProperty); }
			set { this.SetValue(BackwardProgressTransitionDurationProperty, value); }
		}
		
		#endregion

		#region ButtonContainer

		/// <summary>
		/// Gets the wizard's <see cref="WizardButtonContainer"/>.
		/// </summary>
		/// <value>The wizard's <see cref="WizardButtonContainer"/>.</value>
		public WizardButtonContainer ButtonContainer {
			get { return this.GetTemplateChild(PartButtonContainer) as WizardButtonContainer; }
		}
		
		#endregion

		#region ButtonContainerPadding

		/// <summary>
		/// Gets or sets the padding for the <see cref="ButtonContainer"/>.
		/// </summary>
		/// <value>A <see cref="Thickness"/> value indicating the button container padding.</value>
		public Thickness ButtonContainerPadding {
			get { return (Thickness)this.GetValue(ButtonContainerPaddingProperty); }
			set { this.SetValue(ButtonContainerPaddingProperty, value); }
		}
		
		#endregion

		#region CancelButtonClosesWindow

		/// <summary>
		/// Gets or sets whether the parent Window is closed after the Cancel button executes its command.
		/// </summary>
		/// <value>
		/// <b>True</b> if the parent window is closed; otherwise, <b>false</b>.  The default
		/// value is <b>true</b>.
		/// </value>
		public bool CancelButtonClosesWindow {
			get { return (bool)this.GetValue(CancelButtonClosesWindowProperty); }
			set { this.SetValue(CancelButtonClosesWindowProperty, value); }
		}

		#endregion

		#region CancelButtonEnabled

		/// <summary>
		/// Gets or sets whether the Cancel button is enabled. Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Cancel button is enabled; otherwise, <b>false</b>. The default value
		/// is <b>true</b>.
		/// </value>
		public bool CancelButtonEnabled {
			get { return (bool)this.GetValue(CancelButtonEnabledProperty); }
			set { this.SetValue(CancelButtonEnabledProperty, value); }
		}

		#endregion

		#region CancelButtonText
		
		/// <summary>
		/// Gets or sets the text on the Cancel button.
		/// </summary>
		/// <value>A <see cref="String"/> value indicating the Cancel button text.
		/// The default is "Cancel".</value>
		[Localizability(LocalizationCategory.Text)]
		public string CancelButtonText {
			get { return (string)this.GetValue(CancelButtonTextProperty); }
			set { this.SetValue(CancelButtonTextProperty, value); }
		}

		#endregion

		#region CancelButtonVisible
		
		/// <summary>
		/// Gets or sets whether the Cancel button is visible.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Cancel button is visible; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool CancelButtonVisible {
			get { return (bool)this.GetValue(CancelButtonVisibleProperty); }
			set { this.SetValue(CancelButtonVisibleProperty, value); }
		}

		#endregion

		#region ExecuteCancel

		/// <summary>
		/// Causes the Cancel command for the page to be executed.
		/// </summary>
		public void ExecuteCancel() {
			WizardCommands.Cancel.Execute(null, this);
		}

		#endregion

		#region ExecuteFinish

		/// <summary>
		/// Causes the Finish command for the page to be executed.
		/// </summary>
		public void ExecuteFinish() {
			WizardCommands.Finish.Execute(null, this);
		}

		#endregion
		
		#region ExecuteHelp

		/// <summary>
		/// Causes the Help command for the page to be executed.
		/// </summary>
		public void ExecuteHelp() {
			WizardCommands.Help.Execute(null, this);
		}

		#endregion

		#region ExteriorPageWatermarkMinWidth

		/// <summary>
		/// Gets or sets the minimum width for the watermark container on exterior pages.
		/// </summary>
		/// <value>
		/// A <see cref="Double"/> indicating the minimum width for the watermark container
		/// on exterior pages. The default value is 164.
		/// </value>
		public double ExteriorPageWatermarkMinWidth {
			get { return (double)this.GetValue(ExteriorPageWatermarkMinWidthProperty); }
			set { this.SetValue(ExteriorPageWatermarkMinWidthProperty, value); }
		}

		#endregion

		#region FinishButtonClosesWindow

		/// <summary>
		/// Gets or sets whether the parent Window is closed after the Finish button executes its command.
		/// </summary>
		/// <value>
		/// <b>True</b> if the parent window is closed; otherwise, <b>false</b>.  The default
		/// value is <b>true</b>.
		/// </value>
		public bool FinishButtonClosesWindow {
			get { return (bool)this.GetValue(FinishButtonClosesWindowProperty); }
			set { this.SetValue(FinishButtonClosesWindowProperty, value); }
		}

		#endregion

		#region FinishButtonEnabled

		/// <summary>
		/// Gets or sets whether the Finish button is enabled. Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Finish button is enabled; otherwise, <b>false</b>. The default value
		/// is <see langword="null"/>.
		/// </value>
		public bool? FinishButtonEnabled {
			get { return (bool?)this.GetValue(FinishButtonEnabledProperty); }
			set { this.SetValue(FinishButtonEnabledProperty, value); }
		}

		#endregion

		#region FinishButtonText
		
		/// <summary>
		/// Gets or sets the text on the Finish button.
		/// </summary>
		/// <value>A <see cref="String"/> value indicating the Finish button text.
		/// The default is "Finish".</value>
		[Localizability(LocalizationCategory.Text)]
		public string FinishButtonText {
			get { return (string)this.GetValue(FinishButtonTextProperty); }
			set { this.SetValue(FinishButtonTextProperty, value); }
		}

		#endregion

		#region FinishButtonVisible
		
		/// <summary>
		/// Gets or sets whether the Finish button is visible.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Finish button is visible; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool FinishButtonVisible {
			get { return (bool)this.GetValue(FinishButtonVisibleProperty); }
			set { this.SetValue(FinishButtonVisibleProperty, value); }
		}

		#endregion
		
		#region ForwardProgressTransitionDuration

		/// <summary>
		/// Gets or sets the transition duration used when moving forward through the wizard pages.
		/// </summary>
		/// <value>A <see cref="Duration"/> indicating the transition duration for forward progress.</value>
		public Duration ForwardProgressTransitionDuration {
			get { return (Duration)this.GetValue(ForwardProgressTransitionDurationProperty); }
			set { this.SetValue(ForwardProgressTransitionDurationProperty, value); }
		}

		#endregion

		#region GetContainerForItemOverride

		/// <summary>
		/// Creates an instance of an object to use as a container for the item.
		/// </summary>
		/// <returns>The object to use as the container.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new WizardPage();
		}

		#endregion

		#region GoToNextPage

		/// <summary>
		/// Moves the wizard to the next page.
		/// </summary>
		public void GoToNextPage() {
			WizardCommands.NextPage.Execute(null, this);
		}

		#endregion
		
		#region GoToPage

		/// <summary>
		/// Moves the wizard to the specified page.
		/// </summary>
		/// <param name="page">The <see cref="WizardPage"/> to move to.</param>
		public void GoToPage(WizardPage page) {
			WizardCommands.GoToPage.Execute(page, this);
		}

		#endregion
		
		#region HelpButtonEnabled

		/// <summary>
		/// Gets or sets whether the Help button is enabled. Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Help button is enabled; otherwise, <b>false</b>. The default value
		/// is <b>true</b>.
		/// </value>
		public bool HelpButtonEnabled {
			get { return (bool)this.GetValue(HelpButtonEnabledProperty); }
			set { this.SetValue(HelpButtonEnabledProperty, value); }
		}

		#endregion

		#region HelpButtonText
		
		/// <summary>
		/// Gets or sets the text on the Help button.
		/// </summary>
		/// <value>A <see cref="String"/> value indicating the Help button text.
		/// The default is "Help".</value>
		[Localizability(LocalizationCategory.Text)]
		public string HelpButtonText {
			get { return (string)this.GetValue(HelpButtonTextProperty); }
			set { this.SetValue(HelpButtonTextProperty, value); }
		}

		#endregion

		#region HelpButtonVisible
		
		/// <summary>
		/// Gets or sets whether the Help button is visible.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Help button is visible; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool HelpButtonVisible {
			get { return (bool)this.GetValue(HelpButtonVisibleProperty); }
			set { this.SetValue(HelpButtonVisibleProperty, value); }
		}

		#endregion

		#region InteriorPageHeaderMinHeight

		/// <summary>
		/// Gets or sets the minimum height for the header on interior pages.
		/// </summary>
		/// <value>
		/// A <see cref="Double"/> indicating the minimum height for the header
		/// on interior pages. The default value is 56.
		/// </value>
		public double InteriorPageHeaderMinHeight {
			get { return (double)this.GetValue(InteriorPageHeaderMinHeightProperty); }
			set { this.SetValue(InteriorPageHeaderMinHeightProperty, value); }
		}

		#endregion

		#region IsItemItsOwnContainerOverride

		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns><b>true</b> if the item is (or is eligible to be) its own container, otherwise <b>false</b>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is WizardPage);
		}

		#endregion

		#region IsWindowDialogResultUpdatingEnabled

		/// <summary>
		/// Gets or sets whether the parent <see cref="Window"/>'s <see cref="Window.DialogResult"/> property is updated
		/// automatically in response to the actions determined by the wizard.
		/// </summary>
		/// <value>
		/// <b>True</b> if the parent <see cref="Window"/>'s <see cref="Window.DialogResult"/> property is updated
		/// automatically; otherwise, <b>false</b>. The default value is <b>false</b>.
		/// </value>
		public bool IsWindowDialogResultUpdatingEnabled {
			get { return (bool)this.GetValue(IsWindowDialogResultUpdatingEnabledProperty); }
			set { this.SetValue(IsWindowDialogResultUpdatingEnabledProperty, value); }
		}

		#endregion

		#region NavigationCommandsEnabled

		/// <summary>
		/// Gets or sets whether the NavigationCommands.BrowseBack/NavigationCommands.BrowseForward commands are enabled and execution logic is handled.
		/// </summary>
		/// <value>
		/// <b>True</b> if NavigationCommands.BrowseBack/NavigationCommands.BrowseForward is enabled; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool NavigationCommandsEnabled {
			get { return (bool)this.GetValue(NavigationCommandsEnabledProperty); }
			set { this.SetValue(NavigationCommandsEnabledProperty, value); }
		}

		#endregion

		#region NextButtonEnabled

		/// <summary>
		/// Gets or sets whether the Next button is enabled. Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Next button is enabled; otherwise, <b>false</b>. The default value
		/// is <see langword="null"/>.
		/// </value>
		public bool? NextButtonEnabled {
			get { return (bool?)this.GetValue(NextButtonEnabledProperty); }
			set { this.SetValue(NextButtonEnabledProperty, value); }
		}

		#endregion

		#region NextButtonText
		
		/// <summary>
		/// Gets or sets the text on the Next button.
		/// </summary>
		/// <value>A <see cref="String"/> value indicating the Next button text.
		/// The default is "Next".</value>
		[Localizability(LocalizationCategory.Text)]
		public string NextButtonText {
			get { return (string)this.GetValue(NextButtonTextProperty); }
			set { this.SetValue(NextButtonTextProperty, value); }
		}

		#endregion

		#region NextButtonVisible
		
		/// <summary>
		/// Gets or sets whether the Next button is visible.  Page properties are used over this value.
		/// </summary>
		/// <value>
		/// <b>True</b> if the Next button is visible; otherwise, <b>false</b>.
		/// The default value is <b>true</b>.
		/// </value>
		public bool NextButtonVisible {
			get { return (bool)this.GetValue(NextButtonVisibleProperty); }
			set { this.SetValue(NextButtonVisibleProperty, value); }
		}

		#endregion
		
		#region OnApplyTemplate

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or
		/// internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>.
		/// In simplest terms, this means the method is called just before a UI element
		/// displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Setup the content of the transition presenter for the current page
			if (this.TransitionPresenter != null)
				this.TransitionPresenter.Content = SelectedPage;

			// Make sure that things are already in-place before setting the default button
			this.SetDefaultButton();
		}

		#endregion

		#region OnCreateAutomationPeer

		/// <summary>
		/// Creates an <see cref="AutomationPeer"/> for this control.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> for this control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new WizardAutomationPeer(this);
		}

		#endregion

		#region OnInitialized

		/// <summary>
		/// Initializes the element.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			
			// In the running application, all pages start collapsed
			if (this.InDesignMode == false) {
				foreach (WizardPage wizardPage in Items)
					wizardPage.Visibility = Visibility.Collapsed;
			}

			// Select the first page if none is selected
			if ((this.SelectedIndex == -1) && (Items.Count > 0))
				this.SelectedIndex = 0;
		}

		#endregion
		
		#region OnItemsChanged

		/// <summary>
		/// Called when something changes that affects page layout.
		/// </summary>
		/// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> containing the event data.</param>
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);

			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:

					// If at design time, we should not collapse new pages
					if (!this.InDesignMode) {
						foreach (object newItem in e.NewItems)
							((WizardPage)newItem).Visibility = Visibility.Collapsed;
					}

					// If this is the first page, select it
					if (Items.Count == 1)
						this.SelectedPage = (WizardPage)this.Items[0];
					break;
				case NotifyCollectionChangedAction.Remove:
					if (this.SelectedIndex != -1)
						return;

					// Select the nearest previous page
					int startIndex = (e.OldStartingIndex > Items.Count) ? 0 : e.OldStartingIndex;
					WizardPage wizardPage = this.GetNextPage(startIndex, false, true);
					if (wizardPage != null)
						wizardPage.IsSelected = true;
					break;
			}
		}

		#endregion

		#region OnVisualParentChanged

		/// <summary>
		/// Invoked when the parent of this element in the visual tree is changed.
		/// </summary>
		/// <param name="oldParent">The old parent element.</param>
		protected override void OnVisualParentChanged(DependencyObject oldParent) {
			base.OnVisualParentChanged(oldParent);
			this.UpdateWindowTitle();
			this.SetDefaultButton();
		}

		#endregion

		#region PageSequenceType

		/// <summary>
		/// Gets or sets the method by which pages are determined to be selected.
		/// </summary>
		/// <value>
		/// A <see cref="WizardPageSequenceType"/> that indicates method by which pages are determined to be selected.
		/// The default value is <see cref="WizardPageSequenceType.Normal"/>.
		/// </value>
		public WizardPageSequenceType PageSequenceType {
			get { return (WizardPageSequenceType)this.GetValue(PageSequenceTypeProperty); }
			set { this.SetValue(PageSequenceTypeProperty, value); }
		}

		#endregion

		#region SelectedIndex

		/// <summary>
		/// Gets or sets the index of the selected item.
		/// </summary>
		/// <value>
		/// An <see cref="System.Int32"/> value that indicates the index of the
		/// currently selected page, or negative one if no page is selected.
		/// </value>
		public int SelectedIndex {
			get { return this.Items.IndexOf(this.SelectedPage); }
			set {
				if ((value >= 0) && (value < this.Items.Count))
					this.SelectedPage = this.Items[value] as WizardPage;
				else
					this.SelectedPage = null;
			}
		}

		#endregion
	
		#region SelectedPage

		/// <summary>
		/// Gets or sets the currently selected wizard page.
		/// </summary>
		/// <value>A <see cref="WizardPage"/> value indicating the currently selected page.</value>
		public WizardPage SelectedPage {
			get { return (WizardPage)this.GetValue(SelectedPageProperty); }
			set { this.SetValue(SelectedPageProperty, value); }
		}

		#endregion

		#region SetSelectedIndex

		/// <summary>
		/// Sets the selected page when using analyzed selection flags.
		/// </summary>
		/// <param name="index">The page index to select.</param>
		/// <param name="newSelectionFlags">The <see cref="WizardPageSelectionFlags"/> to use.</param>
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId="Flags", Justification="Preferred for this object.")]
		public void SetSelectedIndex(int index, WizardPageSelectionFlags newSelectionFlags) {
			this.nextSelectionFlags = newSelectionFlags;
			this.SelectedIndex = index;
		}

		#endregion
	
		#region SetSelectedPage

		/// <summary>
		/// Sets the selected page when using analyzed selection flags.
		/// </summary>
		/// <param name="page">The page to select.</param>
		/// <param name="newSelectionFlags">The <see cref="WizardPageSelectionFlags"/> to use.</param>
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId="Flags", Justification="Preferred for this object.")]
		public void SetSelectedPage(WizardPage page, WizardPageSelectionFlags newSelectionFlags) {
			this.nextSelectionFlags = newSelectionFlags;
			this.SelectedPage = page;
		}

		#endregion

		#region ShowAboutWindow

		/// <summary>
		/// Shows the about window.
		/// </summary>
		public void ShowAboutWindow() {
			if (licenseToken != null)
				licenseToken.ShowAboutWindow();
		}
		
		#endregion
		
		#region TransitionDefaultDirection

		/// <summary>
		/// Gets or sets the default direction the transition moves.
		/// </summary>
		/// <value>A <see cref="TransitionDirection"/> value indicating the default transition direction.</value>
		public TransitionDirection TransitionDefaultDirection {
			get { return (TransitionDirection)this.GetValue(TransitionDefaultDirectionProperty); }
			set { this.SetValue(TransitionDefaultDirectionProperty, value); }
		}

		#endregion
		
		#region TransitionSelector

		/// <summary>
		/// Gets or sets the <see cref="TransitionSelector"/> used to determine the transition effects for this control.
		/// </summary>
		/// <value>The <see cref="TransitionSelector"/> used to determine the transition effects for this control.</value>
		public TransitionSelector TransitionSelector {
			get { return (TransitionSelector)this.GetValue(TransitionSelectorProperty); }
			set { this.SetValue(TransitionSelectorProperty, value); }
		}

		#endregion

		#region WindowCancelButton

		/// <summary>
		/// Gets or sets which button should be the window's cancel button, if any.
		/// </summary>
		/// <value>
		/// A <see cref="WizardWindowCancelButton"/> value indicating which button should be the
		/// window's cancel button, if any. The default value is <see cref="T:QuaneniaSoftware.Windows.Controls.Wizard.WizardWindowCancelButton.Cancel"/>.
		/// </value>
		public WizardWindowCancelButton WindowCancelButton {
			get { return (WizardWindowCancelButton)this.GetValue(WindowCancelButtonProperty); }
			set { this.SetValue(WindowCancelButtonProperty, value); }
		}

		#endregion
		
		#region WindowDefaultButton

		/// <summary>
		/// Gets or sets which button should be the window's default button.
		/// </summary>
		/// <value>
		/// A <see cref="WizardWindowDefaultButton"/> value indicating which button should be the
		/// window's default button.  The default value is <see cref="T:QuaneniaSoftware.Windows.Controls.Wizard.WizardWindowDefaultButton.FinishThenNext"/>.
		/// </value>
		public WizardWindowDefaultButton WindowDefaultButton {
			get { return (WizardWindowDefaultButton)this.GetValue(WindowDefaultButtonProperty); }
			set { this.SetValue(WindowDefaultButtonProperty, value); }
		}

		#endregion

		#region WindowTitleText

		/// <summary>
		/// Gets the read-only window title text determined by the <see cref="WindowTitleBehavior"/> and related
		/// Wizard properties.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> indicating the title of the window when the wizard is being used within an application.
		/// </value>
		public string WindowTitleText {
			get { return (string)this.GetValue(WindowTitleTextProperty); }
			private set { this.SetValue(windowTitleTextPropertyKey, value); }
		}
		
		#endregion

		#region WindowTitleBaseText

		/// <summary>
		/// Gets or sets the base window title text to use when prepending or appending the title text based on the
		/// behavior determined by <see cref="WindowTitleBehavior"/>. The default value is "Untitled".
		/// </summary>
		/// <value>
		/// A <see cref="String"/> indicating the title of the window when the wizard is being used within an application.
		/// The default value is "Untitled".
		/// </value>
		[Localizability(LocalizationCategory.Title)]
		public string WindowTitleBaseText {
			get { return (string)this.GetValue(WindowTitleBaseTextProperty); }
			set { this.SetValue(WindowTitleBaseTextProperty, value); }
		}

		#endregion

		#region WindowTitleBehavior

		/// <summary>
		/// Gets or sets the behavior for updating the window's title when possible.
		/// </summary>
		/// <value>
		/// A <see cref="WizardWindowTitleBehavior"/> indicating the behavior for updating the window's title when possible.
		/// The default value is <see cref="QuaneniaSoftware.Windows.Controls.Wizard.WizardWindowTitleBehavior.None"/>.
		/// </value>
		public WizardWindowTitleBehavior WindowTitleBehavior {
			get { return (WizardWindowTitleBehavior)this.GetValue(WindowTitleBehaviorProperty); }
			set { this.SetValue(WindowTitleBehaviorProperty, value); }
		}

		#endregion

		#region WindowTitleCustomPageText

		/// <summary>
		/// Gets or sets the custom page text to use when the <see cref="WindowTitleBehavior"/> is set to custom.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> indicating the custom page text to use when the <see cref="WindowTitleBehavior"/> is
		///  set to custom. The default value is "Page {0} of {1}: {2} - {3}".
		/// </value>
		/// <remarks>
		/// <para>
		/// When setting the value of this property, use a standard composite format string. The format item numbers should correspond to
		/// {0}: The one-based index of the selected page.
		/// {1}: The number of pages.
		/// {2}: The <see cref="WizardPage.Title"/> of the selected page.
		/// {3}: The <see cref="WizardPage.Caption"/> of the selected page.
		/// {4}: The <see cref="WizardPage.Description"/> of the selected page.
		/// </para>
		/// </remarks>
		[Localizability(LocalizationCategory.Title)]
		public string WindowTitleCustomPageText {
			get { return (string)this.GetValue(WindowTitleCustomPageTextProperty); }
			set { this.SetValue(WindowTitleCustomPageTextProperty, value); }
		}

		#endregion
	
	}

}
