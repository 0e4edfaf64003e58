namespace QuaneniaSoftware.Windows.Controls.Ribbon.UI {
	/// <summary>
	/// Gives the ribbon services access to a ribbon control's internal state flags.
	/// </summary>
	internal interface IRibbonControlInternal {

		/// <summary>
		/// Returns the control's set of <see cref="RibbonControlService.ControlFlags"/>.
		/// </summary>
		/// <returns>The control's flags.</returns>
		RibbonControlService.ControlFlagSet GetFlags();

	}
}
