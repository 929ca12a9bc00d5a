/*
 * Code-behind for a XAML user control; it only loads the markup.
 */
using System.Windows.Controls;
namespace Lanbero.UI.PerformanceBoosters
{
    public partial class WarningPrompt : UserControl
    {
        public WarningPrompt()
        {
            InitializeComponent();
        }
    }
}
