using System.Windows.Controls;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Interaction logic for IdentifyContainerView.xaml
    /// </summary>
    public partial class IdentifyContainerView : UserControl
    {
        /// <summary>
        /// Container view for the identify tabs; layout lives in XAML.
        /// </summary>
        public IdentifyContainerView()
        {
            InitializeComponent();
        }
    }
}
