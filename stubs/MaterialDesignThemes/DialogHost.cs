// Stand-in for MaterialDesignThemes' DialogHost (not served here): Show puts the content in a
// modal window; a button bound to CloseDialogCommand closes it with its CommandParameter as the
// result, and closing the window otherwise gives null.
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    public class DialogHost
    {
        public static RoutedCommand CloseDialogCommand { get; } = new RoutedCommand();

        public static Task<object> Show(object content)
        {
            object result = null;
            var window = new Window
            {
                Content = content,
                Owner = Application.Current?.MainWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ResizeMode = ResizeMode.NoResize
            };
            window.CommandBindings.Add(new CommandBinding(CloseDialogCommand, (sender, e) =>
            {
                result = e.Parameter;
                window.Close();
            }));
            window.ShowDialog();
            return Task.FromResult(result);
        }
    }
}
