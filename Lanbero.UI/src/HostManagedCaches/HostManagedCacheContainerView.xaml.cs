/*
 * Code-behind for the container's XAML view; it only loads the markup.
 */
using System.Windows.Controls;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// Interaction logic for HostManagedCacheContainerView.xaml
    /// </summary>
    public partial class HostManagedCacheContainerView : UserControl
    {
        public HostManagedCacheContainerView()
        {
            InitializeComponent();
        }
    }
}
