/*
 * Code-behind for the diagnostic scan container view; its constructor only loads the XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Lanbero.UI.DiagnosticScans
{
    /// <summary>
    /// Interaction logic for DiagnosticScanContainerView.xaml
    /// </summary>
    public partial class DiagnosticScanContainerView : UserControl
    {
        public DiagnosticScanContainerView()
        {
            InitializeComponent();
        }
    }
}
