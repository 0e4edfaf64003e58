/*
 * Remembers the text the box held when focus arrived or when a click was last raised, and raises a
 * click when Enter is pressed, when focus leaves with different text, or when SetText changes the
 * text. Escape puts the remembered text back. Before the click goes on to the base class, the
 * current text is copied into a value command parameter. That parameter is coerced into existence
 * when a command is set with no parameter. When that parameter is marked handled, UpdateCanExecute
 * writes its updated value back as the text.
 */
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {
	/// <summary>
	/// Represents a text box control when defined in a ribbon context.
	/// </summary>
	/// <remarks>This control generally appears in a RibbonToolBar on a Tab.</remarks>
	public class TextBox : TextBoxBase {

		/// <summary>
		/// Created only on first need and then reused, so coercion hands back the same instance
		/// every time.
		/// </summary>
		private object _commandParameter;
		/// <summary>
		/// Compared with Text to decide whether a click should be raised or whether Escape has
		/// anything to restore.
		/// </summary>
		private string _value;

		/// <summary>
		/// Initializes the <see cref="TextBox"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static TextBox() {
			// Override the DefaultStyleKeyProperty metadata
			System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBox), new FrameworkPropertyMetadata(typeof(TextBox)));
			// Makes cloning onto the quick access toolbar allowed by default for this control.
			UI.CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(TextBox), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextBox"/> class.
		/// </summary>
		public TextBox() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextBox"/> class.
		/// </summary>
		/// <param name="command">The command associated with the text box.</param>
		public TextBox(ICommand command)
			: this() {
			this.Command = command;
		}
		
		/// <summary>
		/// Called before the <see cref="CommandParameter"/> property value changes.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <param name="value">The value that was set on the object for CommandParameter.</param>
		/// <returns>The updated <see cref="CommandParameter"/> value.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			// A default parameter is supplied only when the value is null and a command is set;
			// any explicit parameter passes through unchanged.
			if ((value == null) && (Command != null)) {
				if (_commandParameter == null)
					_commandParameter = new StringValueCommandParameter();
				return _commandParameter;
			}
			return value;
		}

		/// <summary>
		/// Called when the <see cref="ButtonBase.Click"/> event occurs.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			IValueCommandParameter valueCommandParameter = this.CommandParameter as IValueCommandParameter;
			if (valueCommandParameter != null) {
				// Value and UpdatedValue both start as the current text, so they stay equal unless
				// a handler changes UpdatedValue.
				valueCommandParameter.Value = this.Text;
				valueCommandParameter.UpdatedValue = valueCommandParameter.Value;
			}
			base.OnClick(e);
			// Closes the backstage only if focus is still inside this box after the base click
			// handling.
			if (this.IsKeyboardFocusWithin)
				Ribbon.SetIsBackstageOpen(this, false);
		}

		/// <summary>
		/// Called before the <see cref="UIElement.GotKeyboardFocus"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			// Snapshot used by Escape and by the comparison when focus is lost.
			_value = this.Text;
		}

		/// <summary>
		/// Called when the <see cref="UIElement.KeyDown"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			Key key = e.Key;
			if (key == Key.Return) {
				// Recording the text before raising means a later focus loss with the same text
				// raises no second click.
				_value = this.Text;
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
			}
			else if (key == Key.Escape && _value != this.Text) {
				this.Text = _value;
				this.SelectAll();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Called before the <see cref="Keyboard.LostKeyboardFocus"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the event.</param>
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnLostKeyboardFocus(e);
			// Example: focus arrives with "10", the user types "12" and tabs away; "10" differs
			// from "12", so one click is raised with the LostKeyboardFocus reason.
			if (_value != this.Text) {
				_value = this.Text;
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.LostKeyboardFocus));
			}
		}

		/// <summary>
		/// Sets the contents of the text box.
		/// </summary>
		/// <param name="text">The new textbox text.</param>
		protected internal override void SetText(string text) {
			base.SetText(text);
			// Compares after base.SetText so the stored text is what counts; setting identical
			// text raises nothing.
			if (_value != this.Text) {
				_value = this.Text;
				this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.Keyboard));
			}
		}

		/// <summary>
		/// Updates the button's properties that relate to the command.
		/// </summary>
		protected override void UpdateCanExecute() {
			// Enabled state follows the command only when one is set.
			if (Command != null)
				this.IsEnabled = RibbonCommand.CanExecute(this);
			IValueCommandParameter valueCommandParameter = this.CommandParameter as IValueCommandParameter;
			if (valueCommandParameter == null)
				return;
			// Handled acts as a one-shot flag: the updated value is shown as text and the flag is
			// cleared so it is applied once.
			if (!valueCommandParameter.Handled)
				return;
			Text = Convert.ToString(valueCommandParameter.UpdatedValue, CultureInfo.CurrentCulture);
			valueCommandParameter.Handled = false;
		}
	}
}
