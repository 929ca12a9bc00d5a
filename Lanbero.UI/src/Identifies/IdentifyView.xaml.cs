using System.Windows.Controls;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Interaction logic for IdentifyView.xaml
    /// </summary>
    public partial class IdentifyView : UserControl
    {
        /// <summary>
        /// View for one device's identify data; layout lives in XAML.
        /// </summary>
        public IdentifyView()
        {
            InitializeComponent();
        }
    }
}
