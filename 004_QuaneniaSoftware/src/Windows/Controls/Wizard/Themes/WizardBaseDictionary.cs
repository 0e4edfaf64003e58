using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the base class for all Wizard dictionaries that is shared between DesignTime, Portable, and Full.
	/// </summary>
	public abstract class WizardBaseDictionary : ThemedResourceDictionary
	{
		/// <summary>
		/// Represents the group name "Wizard".
		/// </summary>
		public const string GroupName = "Wizard";

		/// <summary>
		/// Gets the name of the group to which the resource dictionary belongs.
		/// </summary>
		/// <value>
		/// The name of the group to which the resource dictionary belongs.
		/// </value>
		public override string Group
		{
			get { return WizardBaseDictionary.GroupName; }
		}
	}
}
