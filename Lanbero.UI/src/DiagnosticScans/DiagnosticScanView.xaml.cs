/*
 * Code-behind for the diagnostic scan view; its constructor only loads the XAML content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanbero.UI.DiagnosticScans
{
    /// <summary>
    /// Interaction logic for DiagnosticScanView.xaml
    /// </summary>
    public partial class DiagnosticScanView : UserControl
    {
        public DiagnosticScanView()
        {
            InitializeComponent();
        }
    }
}
