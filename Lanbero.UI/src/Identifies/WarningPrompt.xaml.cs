using System.Windows.Controls;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Interaction logic for WarningPrompt.xaml
    /// </summary>
    public partial class WarningPrompt : UserControl
    {
        /// <summary>
        /// Warning prompt view; its content and bindings are defined in XAML.
        /// </summary>
        public WarningPrompt()
        {
            InitializeComponent();
        }
    }
}
