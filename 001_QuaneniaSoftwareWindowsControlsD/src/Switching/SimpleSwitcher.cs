namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	using System.Windows;

	/// <summary>
	/// Represents a simple switcher.
	/// </summary>
	public class SimpleSwitcher : Switcher
	{

		/// <summary>
		/// Initializes static members of the <see cref="SimpleSwitcher"/> class.
		/// </summary>
		static SimpleSwitcher()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SimpleSwitcher), new FrameworkPropertyMetadata(typeof(SimpleSwitcher)));
		}

		/// <inheritdoc />
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
			// Updates the focus when the selected window changes
			if ((newValue != null) && (!newValue.IsKeyboardFocusWithin))
				newValue.Activate(false);
		}

	}

}
