using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Themes {
	/// <summary>
	/// Represents a base dictionary of <see cref="System.Windows.Style"/>s and <see cref="System.Windows.DataTemplate"/>s for the NavigationBar group of dictionaries.
	/// </summary>
	public abstract class NavigationBarBaseDictionary : ThemedResourceDictionary {

		/// <summary>Identifies the NavigationBar theme group name</summary>
		public const string GroupName = "NavigationBar";

		/// <summary>
		/// Gets the resource group.
		/// </summary>
		/// <value>The resource group.</value>
		public override string Group { get { return NavigationBarBaseDictionary.GroupName; } }
	}
}
