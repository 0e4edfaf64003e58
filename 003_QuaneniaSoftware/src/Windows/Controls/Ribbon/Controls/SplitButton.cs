using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Ribbon.UI;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls {

	/// <summary>
	/// Represents a button that runs its command, with a part that opens a popup in a <see cref="Ribbon"/>.
	/// </summary>
	[TemplatePart(Name = PopupButtonPartName, Type = typeof(UIElement))]
	public class SplitButton : QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives.PopupButtonBase {

		private const string PopupButtonPartName = "PART_PopupButton";

		/// <summary>Identifies the <see cref="IsPopupButtonEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty IsPopupButtonEnabledProperty = DependencyProperty.Register("IsPopupButtonEnabled", typeof(bool), typeof(SplitButton), new FrameworkPropertyMetadata(true));

		static SplitButton() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(typeof(SplitButton)));
			CloneService.CanCloneToQuickAccessToolBarProperty.OverrideMetadata(typeof(SplitButton), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Gets or sets whether the part that opens the popup is enabled.
		/// </summary>
		public bool IsPopupButtonEnabled {
			get { return (bool)this.GetValue(IsPopupButtonEnabledProperty); }
			set { this.SetValue(IsPopupButtonEnabledProperty, value); }
		}

		/// <summary>
		/// Runs the command when the key tip is accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		protected override bool OnKeyTipAccessed(string keyTipAccessText) {
			this.RaiseClickEvent(new ExecuteRoutedEventArgs(ExecuteReason.KeyTip));
			return true;
		}

		/// <summary>
		/// Opens or closes the popup on the down key.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			if ((e.Key == Key.Down) && this.IsPopupButtonEnabled && (!e.Handled)) {
				e.Handled = true;
				this.IsPopupOpen = true;
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Opens or closes the popup when its part is pressed; otherwise presses the button.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			UIElement popupButton = this.GetTemplateChild(PopupButtonPartName) as UIElement;
			DependencyObject source = e.OriginalSource as DependencyObject;
			if ((popupButton != null) && (source is Visual) && ((source == popupButton) || popupButton.IsAncestorOf(source))) {
				e.Handled = true;
				if (this.IsPopupButtonEnabled)
					this.IsPopupOpen = !this.IsPopupOpen;
				return;
			}
			base.OnMouseLeftButtonDown(e);
		}

	}

}
