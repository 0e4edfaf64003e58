using System.Windows.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Automation.Peers
{
	/// <summary>
	/// Handles exposing UI Automation information for specific types.
	/// </summary>
	/// <remarks>
	/// <para>This class supports the product infrastructure and should not be used directly from your code.</para>
	/// </remarks>
	public class RibbonItemAutomationPeer : ItemAutomationPeer
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonItemAutomationPeer"/> class.
		/// </summary>
		/// <param name="item">The item associated with the automation peer.</param>
		/// <param name="itemsControlAutomationPeer">The owning items control automation peer.</param>
		public RibbonItemAutomationPeer(object item, RibbonItemsControlAutomationPeer itemsControlAutomationPeer) : base(item, itemsControlAutomationPeer)
		{
		}

		/// <summary>
		/// When overridden in a derived class, is called by <see cref="M:System.Windows.Automation.Peers.AutomationPeer.GetAutomationControlType"/>.
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.Windows.Automation.Peers.AutomationControlType"/> enumeration describing the typed element.
		/// </returns>
		protected override AutomationControlType GetAutomationControlTypeCore()
		{
			return AutomationControlType.Custom;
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
			return "RibbonItem";
		}

		/// <summary>
		/// Gets the appropriate pattern if the type supports UI Automation patterns; otherwise <see langword="null" />.
		/// </summary>
		/// <param name="patternInterface">Specifies the pattern interface.</param>
		/// <returns>
		/// Returns the appropriate pattern if the type supports UI Automation patterns; otherwise <see langword="null" />.
		/// </returns>
		public override object GetPattern(PatternInterface patternInterface)
		{
			return null;
		}
	}
}
