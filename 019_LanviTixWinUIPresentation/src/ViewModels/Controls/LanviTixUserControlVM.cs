/*
 * Extends the minimal user-control view model with client settings, tectonic settings and the UI
 * sync provider, each as an observable property. The base constructor checks the logger and string
 * resources, and this one checks both settings objects.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using LanviTix.WinUI.Core.Interfaces.Settings;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls
{

    public partial class LanviTixUserControlVM : LanviTixUserControlMinVM, ILanviTixUserControlVM
    {

        [ObservableProperty]
        public partial IClientSettings ClientSettings { get; set; }

        [ObservableProperty]
        public partial ITectonicSettings TectonicSettings { get; set; }

        [ObservableProperty]
        public partial IWinUISyncProvider WinUISyncProvider { get; set; }

        public LanviTixUserControlVM(
            ILanviTixLogger logger, 
            IStringResourceObtainer stringResourceObtainer,
            IClientSettings clientSettings, 
            ITectonicSettings tectonicSettings, 
            IWinUISyncProvider winUISyncProvider) : 
            base(logger, stringResourceObtainer)
        {
            // Only the two settings objects are checked; winUISyncProvider is stored even when it
            // is null.
            ArgumentNullException.ThrowIfNull(clientSettings);
            ArgumentNullException.ThrowIfNull(tectonicSettings);

            // Assigning through the generated properties raises change notifications during
            // construction.
            ClientSettings = clientSettings;
            TectonicSettings = tectonicSettings;
            WinUISyncProvider = winUISyncProvider;
        }



    }
}
