using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the base class of the ribbon controls that are command sources: command, label, variant size, context and click.
	/// </summary>
	public abstract class ControlBase : Control, IVariantControl, IRibbonCommandSource, IHasLabel, IKeyTipControl {

		private List<object> logicalChildren;
		private EventHandler canExecuteChangedHandler;

		/// <summary>Identifies the <see cref="Click"/> routed event.</summary>
		public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(EventHandler<ExecuteRoutedEventArgs>), typeof(ControlBase));

		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ControlBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(ControlBase.OnCommandPropertyChanged)));

		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ControlBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(ControlBase.CoerceCommandParameterValue)));

		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(ControlBase), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(ControlContext.None, new PropertyChangedCallback(ControlBase.OnContextPropertyChanged)));

		/// <summary>Identifies the <see cref="ImageSourceLarge"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceLargeProperty = RibbonControlService.ImageSourceLargeProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(ControlBase.CoerceImageSourceLarge)));

		/// <summary>Identifies the <see cref="ImageSourceSmall"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceSmallProperty = RibbonControlService.ImageSourceSmallProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(ControlBase.CoerceImageSourceSmall)));

		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(ControlBase.CoerceLabel)));

		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(ControlBase), new FrameworkPropertyMetadata(VariantSize.Large, new PropertyChangedCallback(ControlBase.OnVariantSizePropertyChanged)));

		static ControlBase() {
			// The popups, screen tips and mini tool bars follow the application's input
			PopupControlService.Initialize();
		}

		/// <summary>
		/// Occurs when the control is clicked.
		/// </summary>
		public event EventHandler<ExecuteRoutedEventArgs> Click {
			add { this.AddHandler(ClickEvent, value); }
			remove { this.RemoveHandler(ClickEvent, value); }
		}

		/// <summary>
		/// Gets or sets the command invoked when the control is clicked.
		/// </summary>
		public ICommand Command {
			get { return (ICommand)this.GetValue(CommandProperty); }
			set { this.SetValue(CommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the parameter passed to the command.
		/// </summary>
		public object CommandParameter {
			get { return this.GetValue(CommandParameterProperty); }
			set { this.SetValue(CommandParameterProperty, value); }
		}

		/// <summary>
		/// Gets or sets the element on which the command is raised.
		/// </summary>
		public IInputElement CommandTarget {
			get { return (IInputElement)this.GetValue(CommandTargetProperty); }
			set { this.SetValue(CommandTargetProperty, value); }
		}

		/// <summary>
		/// Gets or sets the context in which the control is displayed.
		/// </summary>
		public ControlContext Context {
			get { return (ControlContext)this.GetValue(ContextProperty); }
			set { this.SetValue(ContextProperty, value); }
		}

		/// <summary>
		/// Gets or sets the large image of the control; it defaults to the large image of a <see cref="RibbonCommand"/>.
		/// </summary>
		public ImageSource ImageSourceLarge {
			get { return (ImageSource)this.GetValue(ImageSourceLargeProperty); }
			set { this.SetValue(ImageSourceLargeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the small image of the control; it defaults to the small image of a <see cref="RibbonCommand"/>.
		/// </summary>
		public ImageSource ImageSourceSmall {
			get { return (ImageSource)this.GetValue(ImageSourceSmallProperty); }
			set { this.SetValue(ImageSourceSmallProperty, value); }
		}

		/// <summary>
		/// Gets or sets the label of the control; it defaults to the label of a <see cref="RibbonCommand"/>.
		/// </summary>
		public string Label {
			get { return (string)this.GetValue(LabelProperty); }
			set { this.SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the variant size of the control.
		/// </summary>
		public VariantSize VariantSize {
			get { return (VariantSize)this.GetValue(VariantSizeProperty); }
			set { this.SetValue(VariantSizeProperty, value); }
		}

		/// <summary>
		/// Gets an enumerator of the logical child elements.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get { return (this.logicalChildren != null) ? this.logicalChildren.GetEnumerator() : base.LogicalChildren; }
		}

		internal void AddLogicalChildInternal(object child) {
			if (this.logicalChildren == null)
				this.logicalChildren = new List<object>();
			this.logicalChildren.Add(child);
			this.AddLogicalChild(child);
		}

		internal void RemoveLogicalChildInternal(object child) {
			if (this.logicalChildren != null)
				this.logicalChildren.Remove(child);
			this.RemoveLogicalChild(child);
		}

		private static object CoerceCommandParameterValue(DependencyObject d, object value) {
			return ((ControlBase)d).CoerceCommandParameter(d, value);
		}

		private static object CoerceImageSourceLarge(DependencyObject d, object value) {
			return ControlBase.CoerceFromCommand((ICommandSource)d, value, provider => provider.ImageSourceLarge);
		}

		private static object CoerceImageSourceSmall(DependencyObject d, object value) {
			return ControlBase.CoerceFromCommand((ICommandSource)d, value, provider => provider.ImageSourceSmall);
		}

		private static object CoerceLabel(DependencyObject d, object value) {
			return ControlBase.CoerceFromCommand((ICommandSource)d, value, provider => provider.Label);
		}

		/// <summary>
		/// Returns the value of a command source's property, falling back on the command's value when none is set.
		/// </summary>
		/// <param name="source">The command source.</param>
		/// <param name="value">The value of the property.</param>
		/// <param name="getCommandValue">Reads the value from the command's user interface data.</param>
		/// <returns>The value, or the command's value.</returns>
		internal static object CoerceFromCommand(ICommandSource source, object value, Func<IRibbonCommandUIProvider, object> getCommandValue) {
			if (value == null) {
				IRibbonCommandUIProvider provider = RibbonCommandUIManager.GetProvider(source.Command);
				if (provider != null)
					return getCommandValue(provider);
			}
			return value;
		}

		/// <summary>
		/// Coerces the command parameter setting.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <param name="value">The value.</param>
		/// <returns>A value providing additional state about the command or event parameter.</returns>
		protected virtual object CoerceCommandParameter(DependencyObject obj, object value) {
			return value;
		}

		private static void OnCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			ControlBase control = (ControlBase)d;
			// The handler is kept in a field since routed commands only hold it weakly
			if (control.canExecuteChangedHandler == null)
				control.canExecuteChangedHandler = new EventHandler(control.OnCanExecuteChanged);
			ControlBase.MoveCanExecuteChangedHandler(e, control.canExecuteChangedHandler);
			ControlBase.MoveCommandPropertyChangedHandler(e, control.OnCommandValuesChanged);
			control.CoerceValue(CommandParameterProperty);
			control.OnCommandValuesChanged(control, null);
			control.UpdateCanExecute();
		}

		private void OnCommandValuesChanged(object sender, PropertyChangedEventArgs e) {
			this.CoerceValue(ImageSourceLargeProperty);
			this.CoerceValue(ImageSourceSmallProperty);
			this.CoerceValue(LabelProperty);
			ScreenTipService.CoerceScreenTipValues(this);
		}

		private void OnCanExecuteChanged(object sender, EventArgs e) {
			this.UpdateCanExecute();
		}

		/// <summary>
		/// Moves a command source's handler of <see cref="ICommand.CanExecuteChanged"/> from its old command to its new one.
		/// </summary>
		/// <param name="e">The event data of the change of the command.</param>
		/// <param name="handler">The handler.</param>
		internal static void MoveCanExecuteChangedHandler(DependencyPropertyChangedEventArgs e, EventHandler handler) {
			ICommand oldCommand = (ICommand)e.OldValue;
			ICommand newCommand = (ICommand)e.NewValue;
			if (oldCommand != null)
				oldCommand.CanExecuteChanged -= handler;
			if (newCommand != null)
				newCommand.CanExecuteChanged += handler;
		}

		/// <summary>
		/// Moves a command source's handler of the command's <see cref="INotifyPropertyChanged.PropertyChanged"/> (label, images, screen tip) from its old command to its new one.
		/// </summary>
		/// <param name="e">The event data of the change of the command.</param>
		/// <param name="handler">The handler.</param>
		internal static void MoveCommandPropertyChangedHandler(DependencyPropertyChangedEventArgs e, EventHandler<PropertyChangedEventArgs> handler) {
			IRibbonCommandUIProvider oldProvider = RibbonCommandUIManager.GetProvider((ICommand)e.OldValue);
			IRibbonCommandUIProvider newProvider = RibbonCommandUIManager.GetProvider((ICommand)e.NewValue);
			if (oldProvider != null)
				PropertyChangedEventManager.RemoveHandler(oldProvider, handler, string.Empty);
			if (newProvider != null)
				PropertyChangedEventManager.AddHandler(newProvider, handler, string.Empty);
		}

		private static void OnContextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ControlBase)d).OnContextChanged((ControlContext)e.OldValue, (ControlContext)e.NewValue);
		}

		private static void OnVariantSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ControlBase)d).OnVariantSizeChanged((VariantSize)e.OldValue, (VariantSize)e.NewValue);
		}

		/// <summary>
		/// Raises the <see cref="Click"/> event and executes the command.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		protected virtual void OnClick(ExecuteRoutedEventArgs e) {
			ControlBase.RaiseClickAndExecute(this, e);
			this.UpdateCanExecute();
		}

		/// <summary>
		/// Raises the <see cref="Click"/> event on a command source and executes its command, then closes the ribbon popups that hold the source.
		/// </summary>
		/// <param name="source">The command source.</param>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		internal static void RaiseClickAndExecute(UIElement source, ExecuteRoutedEventArgs e) {
			e.RoutedEvent = ClickEvent;
			e.Source = source;
			source.RaiseEvent(e);
			RibbonCommand.Execute((ICommandSource)source);
			// A commit made as the keyboard focus leaves the control keeps the popups open
			if (e.Reason != ExecuteReason.LostKeyboardFocus)
				PopupControlService.CloseOwningPopups(source);
		}

		/// <summary>
		/// Called when the owning context of the control changes.
		/// </summary>
		/// <param name="oldContext">Represents the control's context prior to the change.</param>
		/// <param name="newContext">Represents the control's context after the change.</param>
		protected virtual void OnContextChanged(ControlContext oldContext, ControlContext newContext) {
		}

		/// <summary>
		/// Creates the automation peer of the control.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonControlAutomationPeer(this);
		}

		/// <summary>
		/// Called when a KeyTip has been accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected virtual bool OnKeyTipAccessed(string keyTipAccessText) {
			return false;
		}

		bool IKeyTipControl.OnKeyTipAccessed(string keyTipAccessText) {
			return this.OnKeyTipAccessed(keyTipAccessText);
		}

		/// <summary>
		/// Called when the variant size of the control changes.
		/// </summary>
		/// <param name="oldVariantSize">The old value of the <see cref="VariantSize"/> property.</param>
		/// <param name="newVariantSize">The new value of the <see cref="VariantSize"/> property.</param>
		protected virtual void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize) {
		}

		/// <summary>
		/// Raises the click of the control for the specified reason.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		public void RaiseClickEvent(ExecuteRoutedEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");
			if (!this.IsEnabled)
				return;
			this.OnClick(e);
		}

		/// <summary>
		/// Updates the enabled state of the control from the command.
		/// </summary>
		protected virtual void UpdateCanExecute() {
			if (this.Command != null)
				this.IsEnabled = RibbonCommand.CanExecute(this);
		}

	}

}
