using System.Windows;
using System.Windows.Controls;

namespace Lanbero.UI.PerformanceBoosters
{
	/// <summary>
	/// Interaction logic for PerformanceBoosterView.xaml
	/// </summary>
	public partial class PerformanceBoosterView : UserControl
	{
		public PerformanceBoosterView()
		{
			// Loads the XAML markup; named elements stay null until this runs.
			this.InitializeComponent();
		}
	}
}
