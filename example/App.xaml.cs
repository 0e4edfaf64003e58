namespace Example
{
	public partial class App : System.Windows.Application
	{
	}
}
