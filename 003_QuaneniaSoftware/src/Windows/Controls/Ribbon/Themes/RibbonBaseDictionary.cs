using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Themes {
	/// <summary>
	/// Represents the base class for all Ribbon dictionaries.
	/// </summary>
	public abstract class RibbonBaseDictionary : ThemedResourceDictionary {

		/// <summary>
		/// Represents the group name "Ribbon".
		/// </summary>
		public const string GroupName = "Ribbon";

		/// <summary>
		/// Gets the name of the group to which the resource dictionary belongs.
		/// </summary>
		/// <value>
		/// The name of the group to which the resource dictionary belongs.
		/// </value>
		public override string Group {
			get { return RibbonBaseDictionary.GroupName; }
		}
	}
}
