using System.Windows.Controls;
namespace Lanbero.UI.HostManagedCaches
{
    /// <summary>
    /// Interaction logic for HostManagedCacheView.xaml
    /// </summary>
    public partial class HostManagedCacheView : UserControl
    {
        public HostManagedCacheView()
        {
            InitializeComponent();
        }
    }
}
