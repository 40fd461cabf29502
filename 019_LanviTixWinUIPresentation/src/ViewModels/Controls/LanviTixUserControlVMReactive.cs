/*
 * Reactive user-control view model that adds client settings, tectonic settings and a WinUI sync
 * provider on top of the logger and string-resource base. Each setter uses RaiseAndSetIfChanged,
 * so replacing one of these later notifies bound views and WhenAnyValue observers.
 */
using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.UserControl;
namespace LanviTix.WinUI.Presentation.ViewModels.Controls;

public class LanviTixUserControlVMReactive : LanviTixUserControlMinVMReactive, ILanviTixUserControlVM
{
    private IClientSettings _ClientSettings;
    private ITectonicSettings _TectonicSettings;
    private IWinUISyncProvider _WinUISyncProvider;

    public LanviTixUserControlVMReactive(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings,
        ITectonicSettings tectonicSettings, IWinUISyncProvider winUISyncProvider) : base(logger, stringResourceObtainer)
    {
        // Assigning through the setters instead of the fields raises PropertyChanged for each
        // value during construction.
        ClientSettings = clientSettings;
        TectonicSettings = tectonicSettings;
        WinUISyncProvider = winUISyncProvider;
    }
    public required IClientSettings ClientSettings
    {
        get => _ClientSettings;
        set => this.RaiseAndSetIfChanged(ref _ClientSettings, value);
    }
    public required ITectonicSettings TectonicSettings
    {
        get => _TectonicSettings;
        set => this.RaiseAndSetIfChanged(ref _TectonicSettings, value);
    }
    public required IWinUISyncProvider WinUISyncProvider
    {
        get => _WinUISyncProvider;
        set => this.RaiseAndSetIfChanged(ref _WinUISyncProvider, value);
    }
}
