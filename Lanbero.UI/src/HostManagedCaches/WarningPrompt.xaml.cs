using System.Windows.Controls;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// Interaction logic for WarningPrompt.xaml
    /// </summary>
    public partial class WarningPrompt : UserControl
    {
        public WarningPrompt()
        {
            InitializeComponent();
        }
    }
}
