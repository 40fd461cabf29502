/*
 * Holds process-wide static state for the settings layer. InitTectonicSettings null-checks and
 * stores the persistence and sync provider, builds one TectonicSettings and a GlobalDelegate
 * around it, and passes that delegate to TectonicMap. These fields stay null until it runs, so it
 * must be called first.
 */
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using ReactiveUI;
using System.Reactive.Disposables;
using TectonicWinRT;

namespace TectonicWinUI;

public static class TectonicWinUI
{
	internal static TectonicSettings SettingsInstance = null!;

    internal static ISettingPersistence SettingsPersistence = null!;

    internal static IWinUISyncProvider WinUISyncProvider = null!;

    internal static GlobalDelegate GlobalDelegateInstance = null!;

    public static ITectonicSettings InitTectonicSettings(ILanviTixApp app, IWinUISyncProvider winUISyncProvider, ISettingPersistence settingPersistence, IClientSettings clientSettings, SettingNameMapper nameMapper, ILogger logger)
    {
        SettingsPersistence = settingPersistence ?? throw new ArgumentNullException(nameof(settingPersistence));
        WinUISyncProvider = winUISyncProvider ?? throw new ArgumentNullException(nameof(winUISyncProvider));
        SettingsInstance = new TectonicSettings(app, winUISyncProvider, settingPersistence, clientSettings, nameMapper, logger);
        // The delegate is built after the settings instance because it wraps that instance.
        GlobalDelegateInstance = new GlobalDelegate(SettingsInstance, logger);
        TectonicMap.GlobalDelegate = GlobalDelegateInstance;
        return SettingsInstance;
    }

    public static IDisposable DisposeWith(this IDisposable disposable, CompositeDisposable disposables)
    {
        disposables.Add(disposable);
        // Returning the same object lets the call sit at the end of a subscription chain.
        return disposable;
    }
}
