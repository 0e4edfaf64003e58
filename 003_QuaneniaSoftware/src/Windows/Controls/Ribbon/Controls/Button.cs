using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls
{
	/// <summary>
	/// Represents a button control contained in a <see cref="Ribbon"/>.
	/// </summary>
	public class Button : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.ButtonBase
	{

		// Members
		/// <summary>Represents a <see cref="CheckableCommandParameter"/> instance that is used to provide additional state to the command.</summary>
		private object checkableCommandParameter = null;
		
		/// <summary>
		/// Initializes the <see cref="Button"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Button() {

			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(typeof(Button)));
			UI.CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(true));
		
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Button"/> class.
		/// </summary>
		public Button()
			: base() {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Button"/> class.
		/// </summary>
		/// <param name="command">The command associated with the object.</param>
		public Button(ICommand command)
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
					case ControlContext.StatusBarItem:
						this.SetValue(FrameworkElement.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), "StatusBar")));
						break;
					default:
						switch (this.VariantSize) {
							case VariantSize.Small:
								this.SetValue(FrameworkElement.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), "Small")));
								break;
							case VariantSize.Large:
								this.SetValue(FrameworkElement.StyleProperty, (Style)this.FindResource(new ComponentResourceKey(typeof(Ribbon), "Large")));
								break;
							default:
								BindingOperations.ClearBinding(this, FrameworkElement.StyleProperty);
								break;
						}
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
