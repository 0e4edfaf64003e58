namespace QuaneniaSoftware.Windows.Controls.Ribbon.Controls.Primitives {

	/// <summary>
	/// Provides the entry point through which a key tip reaches its control.
	/// </summary>
	internal interface IKeyTipControl {

		/// <summary>
		/// Called when a key tip of the control has been accessed.
		/// </summary>
		/// <param name="keyTipAccessText">The complete text from the start of tip sequence to the accessed tip.</param>
		/// <returns><c>True</c> if the key tip was accessed; otherwise <c>false</c>.</returns>
		bool OnKeyTipAccessed(string keyTipAccessText);

	}

}
