using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>
	/// Represents a radio button control contained in a <see cref="Ribbon"/>.
	/// </summary>
	public class RadioButton : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ButtonBase
	{

		// Dependency properties
		/// <summary>Identifies the IsThreeState dependency property.</summary>
		public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register("IsThreeState", typeof(bool), typeof(RadioButton), new FrameworkPropertyMetadata(false));

		// Members
		/// <summary>Represents a <see cref="CheckableCommandParameter"/> instance that is used to provide additional state to the command.</summary>
		private object checkableCommandParameter = null;

		/// <summary>
		/// Initializes the <see cref="RadioButton"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static RadioButton() {

			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(typeof(RadioButton)));
			UI.CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(true));
			KeyboardNavigation.AcceptsReturnProperty.OverrideMetadata(typeof(RadioButton), new FrameworkPropertyMetadata(false));
		
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButton"/> class.
		/// </summary>
		public RadioButton()
			: base() {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RadioButton"/> class.
		/// </summary>
		/// <param name="command">The command associated with the object.</param>
		public RadioButton(ICommand command)
			: this() {

			// Set the command property
			this.Command = command;

		}
		
		/// <summary>
		/// Sets the style based on current context or size properties.
		/// </summary>
		private void SetStyleByPropertyValueSearch() {
			if (DesignerProperties.GetIsInDesignMode(this)) {
				switch (this.Context) {
					case ControlContext.MenuItem:
						this.SetValue(FrameworkElement.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), ((this.VariantSize == VariantSize.Large) ? "Large" : "Small"))));
						break;
					default:
						BindingOperations.ClearBinding(this, FrameworkElement.StyleProperty);
						break;
				}
			}
		}

		/// <summary>
		/// Coerces the command parameter setting.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <param name="value">The value.</param>
		/// <returns>A value providing additional state about the command or event parameter.</returns>
		protected override object CoerceCommandParameter(DependencyObject obj, object value) {
			// If a value was not explicitly set...
			if (value == null) {
				// If a command is being used...
				if (this.Command != null) {
					// If the internal instance hasn't been initialized...
					if (this.checkableCommandParameter == null)
						this.checkableCommandParameter = new CheckableCommandParameter();
					return this.checkableCommandParameter;
				}
			}
			return value;
		}

		/// <summary>
		/// Gets a value indicating whether the control supports three states.
		/// </summary>
		/// <value>
		/// <c>true</c> if the control supports three states; otherwise, <c>false</c>.
		/// </value>
		public bool IsThreeState {
			get { return (bool)this.GetValue(IsThreeStateProperty); }
			set { this.SetValue(IsThreeStateProperty, value); }
		}

		/// <summary>
		/// Handles the <see cref="E:Click"/> for the <see cref="ButtonBase"/> content element.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			this.OnToggle();
			base.OnClick(e);
		}

		/// <summary>
		/// Called when the owning context of the control changes.
		/// </summary>
		/// <param name="oldContext">Represents the control's context prior to the change.</param>
		/// <param name="newContext">Represents the control's context after the change.</param>
		protected override void OnContextChanged(ControlContext oldContext, ControlContext newContext) {
			base.OnContextChanged(oldContext, newContext);
			this.SetStyleByPropertyValueSearch();
		}

		/// <summary>
		/// Called when a KeyTip has been accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
			return true;
		}

		/// <summary>
		/// Called by the button base when it is clicked and on a key press that would invoke a click.
		/// </summary>
		protected internal virtual void OnToggle() {
			bool? isChecked = this.IsChecked;
			if (isChecked.GetValueOrDefault()) {
				if (this.IsThreeState)
					this.IsChecked = null;
				else
					this.IsChecked = false;
			} else
				this.IsChecked = (isChecked != null);
		}

		/// <summary>
		/// Called when the <see cref="CommandSource.VariantSize"/> property value changes.
		/// </summary>
		/// <param name="oldVariantSize">The old value of the <see cref="CommandSource.VariantSize"/> property.</param>
		/// <param name="newVariantSize">The new value of the <see cref="CommandSource.VariantSize"/> property.</param>
		protected override void OnVariantSizeChanged(VariantSize oldVariantSize, VariantSize newVariantSize) {
			base.OnVariantSizeChanged(oldVariantSize, newVariantSize);
			this.SetStyleByPropertyValueSearch();
		}

	}
}
