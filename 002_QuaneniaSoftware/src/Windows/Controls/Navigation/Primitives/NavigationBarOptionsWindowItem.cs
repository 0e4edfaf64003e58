/*
 * Holds a pane, an active flag and a title in plain fields; with no change notification, bindings
 * do not see later changes to Active or Title.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Navigation.Primitives {
	public class NavigationBarOptionsWindowItem {

		private bool		active;
		private NavigationPane	pane;
		private string		title;
		
		/// <summary>
		/// Internal, so only this assembly links an entry to its pane.
		/// </summary>
		internal NavigationPane Pane {
			get { return this.pane; }
			set { this.pane = value; }
		}

		public bool Active {
			get { return this.active; }
			set { this.active = value; }
		}

		public string Title {
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in XAML binding.")]
			get { return this.title; }
			set { this.title = value; }
		}
	}
}
