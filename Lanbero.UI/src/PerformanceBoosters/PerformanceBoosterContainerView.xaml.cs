/*
 * Code-behind for the performance booster container view; its constructor only loads the
 * XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Lanbero.UI.PerformanceBoosters
{
    /// <summary>
    /// Interaction logic for PerformanceBoosterContainerView.xaml
    /// </summary>
    public partial class PerformanceBoosterContainerView : UserControl
    {
        public PerformanceBoosterContainerView()
        {
            // InitializeComponent must run before any named XAML element is used.
            this.InitializeComponent();
        }
    }
}
