/*
 * Sets the view-model contract: activation receives a CompositeDisposable, unload is signalled
 * separately, and a default method reports the current language.
 */
using System.Reactive.Disposables;

namespace LanviTix.WinUI.Core.Interfaces.UserControl
{
    public interface ILanviTixViewModel
    {
        void HandleActivation(CompositeDisposable disposables);

        void OnControlUnloaded();

        public string GetCurrentLanguage(bool useUICulture = false)
        {
            var ci1 = System.Globalization.CultureInfo.CurrentCulture;
            var ci2 = System.Globalization.CultureInfo.CurrentUICulture;

            // With the default false it returns CurrentCulture's two-letter code; true returns
            // CurrentUICulture's instead.
            if (!useUICulture)
            {
                return ci1.TwoLetterISOLanguageName;
            }

            return ci2.TwoLetterISOLanguageName;
        }
    }
}
