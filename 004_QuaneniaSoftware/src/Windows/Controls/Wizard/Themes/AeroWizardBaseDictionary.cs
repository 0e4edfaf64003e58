using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Wizard.Themes
{
	/// <summary>
	/// Represents the base class for all AeroWizard dictionaries that is shared between DesignTime, Portable, and Full.
	/// </summary>
	public abstract class AeroWizardBaseDictionary : ThemedResourceDictionary
	{
		/// <summary>
		/// Represents the group name "AeroWizard".
		/// </summary>
		public const string GroupName = "AeroWizard";

		/// <summary>
		/// Gets the name of the group to which the resource dictionary belongs.
		/// </summary>
		/// <value>
		/// The name of the group to which the resource dictionary belongs.
		/// </value>
		public override string Group
		{
			get { return AeroWizardBaseDictionary.GroupName; }
		}
	}
}
