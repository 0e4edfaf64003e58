namespace QuaneniaSoftware.Windows.Controls.Docking.Themes {
	using QuaneniaSoftware.Windows.Themes;

    /// <summary>
    /// Serves as a base class for docking theme dictionaries.
    /// </summary>
    public abstract class DockingBaseDictionary : ThemedResourceDictionary {

        public const string GroupName = "Docking";

        /// <summary>
        /// Gets the name of the group in which the resource dictionary resides.
        /// </summary>
        public override string Group {
            get { return DockingBaseDictionary.GroupName; }
        }
	}
}
