/*
 * Main window whose click handler opens the wizard as a modal dialog it owns.
 */
using System.Windows;

namespace Example
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			this.InitializeComponent();
		}

		private void OnOpenWizardClick(object sender, RoutedEventArgs e)
		{
			new WizardWindow { Owner = this }.ShowDialog();
		}
	}
}
