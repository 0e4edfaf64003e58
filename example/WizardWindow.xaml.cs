/*
 * Wizard window whose constructor only loads its XAML-defined content.
 */
namespace Example
{
	public partial class WizardWindow : System.Windows.Window
	{
		public WizardWindow()
		{
			this.InitializeComponent();
		}
	}
}
