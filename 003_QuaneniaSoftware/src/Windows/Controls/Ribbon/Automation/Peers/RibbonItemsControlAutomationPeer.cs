using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers
{
	/// <summary>
	/// Handles exposing UI Automation information for specific types.
	/// </summary>
	/// <remarks>
	/// <para>This class supports the product infrastructure and should not be used directly from your code.</para>
	/// </remarks>
	public class RibbonItemsControlAutomationPeer : ItemsControlAutomationPeer
	{
		private AutomationControlType automationControlType;

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonItemsControlAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		public RibbonItemsControlAutomationPeer(ItemsControl owner)
			: this(owner, AutomationControlType.Custom)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonItemsControlAutomationPeer"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="automationControlType">Type of the automation control.</param>
		internal RibbonItemsControlAutomationPeer(ItemsControl owner, AutomationControlType automationControlType) : base(owner)
		{
			this.automationControlType = automationControlType;
		}

		/// <summary>
		/// Constructs the child <see cref="T:System.Windows.Automation.Peers.ItemAutomationPeer"/> for the specified item. 
		/// </summary>
		/// <param name="item">The item for which to create an automation peer.</param>
		/// <returns>
		/// The child <see cref="T:System.Windows.Automation.Peers.ItemAutomationPeer"/> for the specified item.
		/// </returns>
		protected override ItemAutomationPeer CreateItemAutomationPeer(object item)
		{
			return new RibbonItemAutomationPeer(item, this);
		}
	
		/// <summary>
		/// When overridden in a derived class, is called by <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetAutomationControlType"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.Windows.Automation.Peers.AutomationControlType"/> enumeration describing the typed element.
		/// </returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return this.automationControlType;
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
