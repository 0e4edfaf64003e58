using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Represents the base class of the ribbon text boxes: a command source whose text is committed with a click.
	/// </summary>
	public abstract class TextBoxBase : System.Windows.Controls.TextBox, IVariantControl, IRibbonCommandSource, IHasLabel, IKeyTipControl {

		private EventHandler canExecuteChangedHandler;

		/// <summary>Identifies the <see cref="Click"/> routed event.</summary>
		public static readonly RoutedEvent ClickEvent = ControlBase.ClickEvent.AddOwner(typeof(TextBoxBase));

		/// <summary>Identifies the <see cref="Command"/> dependency property.</summary>
		public static readonly DependencyProperty CommandProperty = ControlBase.CommandProperty.AddOwner(typeof(TextBoxBase), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(TextBoxBase.OnCommandPropertyChanged)));

		/// <summary>Identifies the <see cref="CommandParameter"/> dependency property.</summary>
		public static readonly DependencyProperty CommandParameterProperty = ControlBase.CommandParameterProperty.AddOwner(typeof(TextBoxBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(TextBoxBase.CoerceCommandParameterValue)));

		/// <summary>Identifies the <see cref="CommandTarget"/> dependency property.</summary>
		public static readonly DependencyProperty CommandTargetProperty = ControlBase.CommandTargetProperty.AddOwner(typeof(TextBoxBase));

		/// <summary>Identifies the <see cref="Context"/> dependency property.</summary>
		public static readonly DependencyProperty ContextProperty = RibbonControlService.ContextProperty.AddOwner(typeof(TextBoxBase), new FrameworkPropertyMetadata(ControlContext.None));

		/// <summary>Identifies the <see cref="Label"/> dependency property.</summary>
		public static readonly DependencyProperty LabelProperty = RibbonControlService.LabelProperty.AddOwner(typeof(TextBoxBase), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(TextBoxBase.CoerceLabel)));

		/// <summary>Identifies the <see cref="VariantSize"/> dependency property.</summary>
		public static readonly DependencyProperty VariantSizeProperty = RibbonControlService.VariantSizeProperty.AddOwner(typeof(TextBoxBase), new FrameworkPropertyMetadata(VariantSize.Large));

		/// <summary>
		/// Occurs when the text of the control is committed.
		/// </summary>
		public event EventHandler<ExecuteRoutedEventArgs> Click {
			add { this.AddHandler(ClickEvent, value); }
			remove { this.RemoveHandler(ClickEvent, value); }
		}

		/// <summary>
		/// Gets or sets the command invoked when the text is committed.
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

		private static object CoerceCommandParameterValue(DependencyObject d, object value) {
			return ((TextBoxBase)d).CoerceCommandParameter(d, value);
		}

		private static object CoerceLabel(DependencyObject d, object value) {
			return ControlBase.CoerceFromCommand((ICommandSource)d, value, provider => provider.Label);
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
			TextBoxBase control = (TextBoxBase)d;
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
			this.CoerceValue(LabelProperty);
			ScreenTipService.CoerceScreenTipValues(this);
		}

		private void OnCanExecuteChanged(object sender, EventArgs e) {
			this.UpdateCanExecute();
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
		/// Creates the automation peer of the control.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new RibbonTextBoxBaseAutomationPeer(this);
		}

		/// <summary>
		/// Called when a KeyTip has been accessed: the control takes the keyboard focus.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected virtual bool OnKeyTipAccessed(string keyTipAccessText) {
			this.Focus();
			return true;
		}

		bool IKeyTipControl.OnKeyTipAccessed(string keyTipAccessText) {
			return this.OnKeyTipAccessed(keyTipAccessText);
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
		/// Sets the text of the control.
		/// </summary>
		/// <param name="text">The new text.</param>
		protected internal virtual void SetText(string text) {
			this.Text = text;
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
