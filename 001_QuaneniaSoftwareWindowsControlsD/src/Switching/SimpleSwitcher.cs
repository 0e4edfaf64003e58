namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{

	/// <summary>
	/// Represents a simple switcher.
	/// </summary>
	public class SimpleSwitcher : Switcher
	{

		/// <inheritdoc />
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue)
		{
			// Updates the focus when the selected window changes
			if ((newValue != null) && (!newValue.IsKeyboardFocusWithin))
				newValue.Activate(false);
		}

	}

}
