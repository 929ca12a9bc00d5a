using System.Windows.Data;

namespace Lanbero.UI.Helpers
{
    /// <summary>
    /// Custom binding extension to make bindings more readable
    /// </summary>
    public class LocaleExtension : Binding
    {
        /// <summary>
        /// The name becomes an indexer path "[name]", so the text is read through
        /// LocaleText.Instance's indexer.
        /// </summary>
        public LocaleExtension(string name)
            : base("[" + name + "]")
        {
            // OneWay because localized text only flows to the screen, never back.
            this.Mode = BindingMode.OneWay;
            this.Source = LocaleText.Instance;
        }
    }
}
