/*
 * Supplies localised strings from the app resources for the current UI culture and lets the
 * culture be changed while the app runs. The shared Instance takes its culture from the saved
 * Language setting, else from the thread's UI culture, falling back to English when no resource
 * set exists for that culture. Setting CurrentCulture saves it, updates both thread cultures and
 * raises a change for all properties, so bindings to the indexer refresh.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Lanbero.UI.Helpers;
using Lanbero.UI.Properties;
namespace Lanbero.UI.Helpers
{
    using Settings = Lanbero.UI.Properties.Settings;
    public class LocaleText : NotifyBase
    {
        private readonly string LANGUAGE_SETTING = "Language";
        public static LocaleText Instance { get; } = new LocaleText();
        public LocaleText()
        {
            if (Settings.Default[LANGUAGE_SETTING] is string language && !string.IsNullOrWhiteSpace(language))
            {
                CurrentCulture = new CultureInfo(language);
            }
            else
            {
                // tryParents is false, so only the exact culture counts; a culture with no
                // resource set of its own switches to en.
                if (Resources.ResourceManager.GetResourceSet(CurrentCulture, true, false) == null)
                {
                    CurrentCulture = new CultureInfo("en");
                }
            }
        }

        public string this[string key] => Resources.ResourceManager.GetString(key, CurrentCulture);

        /// <summary>
        /// Initialised from the thread before the constructor body runs, so the constructor can
        /// read and test CurrentCulture.
        /// </summary>
        private CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;

        public CultureInfo CurrentCulture
        {
            get => currentCulture;
            set
            {
                // Assigning the same culture again returns here, so nothing is saved and no thread
                // culture is touched.
                if (!SetProperty(ref currentCulture, value))
                {
                    return; // Do nothing
                }
                Settings.Default[LANGUAGE_SETTING] = currentCulture.Name;
                Settings.Default.Save();
                Thread.CurrentThread.CurrentUICulture = value;
                Thread.CurrentThread.CurrentCulture = value;
                // An empty property name tells WPF that every property changed, which refreshes
                // every binding through the string indexer.
                RaisePropertyChanged(string.Empty);
            }
        }
    }
}
