using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input {

	/// <summary>
	/// Provides the user interface data of a command (label, images and screen tip).
	/// </summary>
	public interface IRibbonCommandUIProvider : INotifyPropertyChanged {

		/// <summary>Gets the large image.</summary>
		ImageSource ImageSourceLarge { get; }

		/// <summary>Gets the small image.</summary>
		ImageSource ImageSourceSmall { get; }

		/// <summary>Gets the label.</summary>
		string Label { get; }

		/// <summary>Gets the screen tip description.</summary>
		object ScreenTipDescription { get; }

		/// <summary>Gets the screen tip footer.</summary>
		object ScreenTipFooter { get; }

		/// <summary>Gets the screen tip header.</summary>
		object ScreenTipHeader { get; }

		/// <summary>Gets the screen tip help URI.</summary>
		Uri ScreenTipHelpUri { get; }

		/// <summary>Gets the screen tip image.</summary>
		ImageSource ScreenTipImageSource { get; }

	}

	/// <summary>
	/// Represents a command source of the ribbon.
	/// </summary>
	public interface IRibbonCommandSource : ICommandSource {
	}

	/// <summary>
	/// Finds the user interface data provider of a command.
	/// </summary>
	public static class RibbonCommandUIManager {

		/// <summary>
		/// Gets the user interface data provider of the specified command.
		/// </summary>
		/// <param name="command">The command.</param>
		/// <returns>The provider, or <see langword="null"/> if the command provides no user interface data.</returns>
		public static IRibbonCommandUIProvider GetProvider(ICommand command) {
			return command as IRibbonCommandUIProvider;
		}

	}

}
