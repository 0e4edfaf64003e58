using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers
{
	/// <summary>
	/// Handles exposing UI Automation information for specific types.
	/// </summary>
	/// <remarks>This class supports the product infrastructure and should not be
	/// used directly from your code.</remarks>
	public class RibbonComboBoxBaseAutomationPeer : ComboBoxAutomationPeer, IValueProvider
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonComboBoxBaseAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		public RibbonComboBoxBaseAutomationPeer(ComboBoxBase owner) : base(owner)
		{
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value to set.</param>
		[SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		void IValueProvider.SetValue(string value)
		{
			if (!IsEnabled())
				throw new ElementNotEnabledException();

			ComboBoxBase owner = (ComboBoxBase)this.Owner;
			if (owner.IsReadOnly)
				throw new ElementNotEnabledException();

			if (value == null)
				throw new ArgumentNullException("value");

			owner.SetText(value);
		}

		/// <summary>
		/// When overridden in a derived class, is called by <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetAutomationId"/>.
		/// </summary>
		/// <returns>
		/// The string that contains the automation identifier.
		/// </returns>
		protected override string GetAutomationIdCore()
		{
			string automationId = base.GetAutomationIdCore();
			if (!string.IsNullOrEmpty(automationId))
				return automationId;
			else {
				if (this.Owner is ICommandSource) {
					RoutedCommand command = ((ICommandSource)this.Owner).Command as RoutedCommand;
					if (command != null) {
						string commandName = command.Name;
						if (!string.IsNullOrEmpty(commandName))
							return commandName;
					}
				}
			}
			return string.Empty;
		}
		
		/// <summary>
		/// When overridden in a derived class, is called by
		/// <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetClassName"/>.
		/// </summary>
		/// <returns>
		/// A string that contains the control name.
		/// </returns>
		protected override string GetClassNameCore()
		{
			return this.Owner.GetType().Name;
		}

		/// <summary>
		/// When overridden in a derived class, is called by
		/// <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetName"/>.
		/// </summary>
		/// <returns>
		/// The string that contains the label.
		/// </returns>
		protected override string GetNameCore()
		{
			string name = base.GetNameCore();
			IHasLabel labelOwner = this.Owner as IHasLabel;
			if ((string.IsNullOrEmpty(name)) && (labelOwner != null))
			{
				if (labelOwner.Label != null)
					return labelOwner.Label;
			}
			
			if (this.Owner is ICommandSource) {
				RoutedUICommand command = ((ICommandSource)this.Owner).Command as RoutedUICommand;
				if (command != null)
				{
					if (!string.IsNullOrEmpty(command.Text))
						return command.Text;
				}
			}
			
			return name;
		}
	}
}
