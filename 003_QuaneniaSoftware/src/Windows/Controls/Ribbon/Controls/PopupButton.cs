using System.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a button that opens a popup in a <see cref="Ribbon"/>.
	/// </summary>
	public class PopupButton : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupButtonBase {

		static PopupButton() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(typeof(PopupButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(PopupButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Opens or closes the popup and raises the click.
		/// </summary>
		/// <param name="e">The <see cref="ExecuteRoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnClick(ExecuteRoutedEventArgs e) {
			this.IsPopupOpen = !this.IsPopupOpen;
			e.RoutedEvent = ClickEvent;
			e.Source = this;
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Opens the popup when a KeyTip has been accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.IsPopupOpen = true;
			return false;
		}

	}

}
