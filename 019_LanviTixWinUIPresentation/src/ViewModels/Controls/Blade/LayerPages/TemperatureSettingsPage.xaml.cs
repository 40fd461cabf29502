/*
 * Blade page view model for temperature layer settings. It holds the settings object for binding
 * and the string source used for its title. The title is looked up each time it is read.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Controls.Blade.LayerPages;
using Windows.Foundation;
using Windows.Foundation.Collections;


namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.LayerPages
{
    public class TemperatureSettingsPageVM : BladePageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }

        public ITectonicSettings TectonicSettings { get; }

        public TemperatureSettingsPageVM(IStringResourceObtainer stringResourceObtainer,
            ITectonicSettings tectonicSettings,
            IFrameContainer frameContainer) : base(frameContainer)
        {
            StringResourceObtainer = stringResourceObtainer;
            TectonicSettings = tectonicSettings;
        }

        /// <summary>
        /// Unlike sibling pages, the obtainer is not null-checked, so a null obtainer throws
        /// NullReferenceException. The ?? fallback only covers a null lookup result.
        /// </summary>
        public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssembly("TemperatureSettingsPage", "Title") ?? "Temperatures";
    }
}
