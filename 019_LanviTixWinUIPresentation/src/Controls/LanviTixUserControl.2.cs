/*
 * Extends the minimal control base with client settings, Tectonic settings and a WinUI sync
 * provider, all exposed as dependency properties. CreateVM here replaces the base construction
 * path: it requires all four services, asks the running app to build the view model with them,
 * then copies the sync provider across. Once the view model exists, each property-changed callback
 * pushes later non-null values straight into it. A null value is never forwarded, so the view
 * model keeps its previous reference.
 */
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Interfaces.UserControl;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using TectonicWinUI;
using TectonicWinUI.Interfaces;
using Acme.Core;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace LanviTix.WinUI.Presentation.Controls;
public abstract class LanviTixUserControl<T> : LanviTixUserControlMin<T> where T : class, ILanviTixUserControlVM
{
    public override T CreateVM()
    {
        // All four must be set before the base Initialize calls this method; a missing one throws
        // and leaves the base flag unset, so the Loaded handler calls CreateVM again.
        ExceptionEmitterHelper.ThrowWhenNull(Logger);
        ExceptionEmitterHelper.ThrowWhenNull(StringResourceObtainer);
        ExceptionEmitterHelper.ThrowWhenNull(ClientSettings);
        ExceptionEmitterHelper.ThrowWhenNull(TectonicSettings);

        T? vm = null;
        // Unlike the base, no Activator attempt is made; the app's factory receives the four
        // services in this order.
        vm = ((LanviTixApp)LanviTixApp.Current).CreateInstance<T>(Logger, StringResourceObtainer, ClientSettings, TectonicSettings);
        ExceptionEmitterHelper.ThrowWhenNull(vm, "");
        // Also assigned by the base Initialize that calls this method; the setter skips that
        // second assignment because the reference is the same, so PropertyChanged is raised once.
        ViewModel = vm;
        if (WinUISyncProvider != null)
        {
            vm.WinUISyncProvider = WinUISyncProvider;
        }
        // Binds to the public Initialize declared in this class, not the base's protected one that
        // calls CreateVM, so this does not recurse; subclasses get a hook that runs with ViewModel
        // and the sync provider already set.
        Initialize();
        return vm;
    }

    public static readonly DependencyProperty ClientSettingsProperty = DependencyProperty.Register(nameof(ClientSettings), typeof(IClientSettings), typeof(LanviTixUserControl<T>),
        new PropertyMetadata(default(IClientSettings), ClientSettingsPropertyChangedCallback));

    public IClientSettings? ClientSettings { get => (IClientSettings?)GetValue(ClientSettingsProperty); set => SetValue(ClientSettingsProperty, value); }
    private static void ClientSettingsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A change made before the view model exists is dropped here, but CreateVM reads the
        // current value and passes it to the factory, so it still arrives.
        if (d is LanviTixUserControl<T> lanviTixUserControl)
        {
            if (e.NewValue is IClientSettings clientSettings)
            {
                if (lanviTixUserControl.ViewModel != null)
                {
                    lanviTixUserControl.ViewModel.ClientSettings = clientSettings;
                }
            }
        }
    }

    public static readonly DependencyProperty TectonicSettingsProperty = DependencyProperty.Register(nameof(TectonicSettings), typeof(ITectonicSettings), typeof(LanviTixUserControl<T>),
        new PropertyMetadata(default(ITectonicSettings), TectonicSettingsPropertyChangedCallback));

    public ITectonicSettings? TectonicSettings { get => (ITectonicSettings?)GetValue(TectonicSettingsProperty); set => SetValue(TectonicSettingsProperty, value); }
    private static void TectonicSettingsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Same forwarding rule as ClientSettings: only non-null values, and only once ViewModel
        // exists.
        if (d is LanviTixUserControl<T> lanviTixUserControl)
        {
            if (e.NewValue is ITectonicSettings tectonicSettings)
            {
                if (lanviTixUserControl.ViewModel != null)
                {
                    lanviTixUserControl.ViewModel.TectonicSettings = tectonicSettings;
                }
            }
        }
    }

    public static readonly DependencyProperty WinUISyncProviderProperty = DependencyProperty.Register(nameof(WinUISyncProvider), typeof(IWinUISyncProvider), typeof(LanviTixUserControl<T>),
       new PropertyMetadata(default(IWinUISyncProvider), WinUISyncProviderPropertyChangedCallback));

    public IWinUISyncProvider? WinUISyncProvider { get => (IWinUISyncProvider?)GetValue(WinUISyncProviderProperty); set => SetValue(WinUISyncProviderProperty, value); }
    /// <summary>
    /// The view model constructor does not take this provider. A value set before the view model
    /// exists is copied to it when CreateVM runs.
    /// </summary>
    private static void WinUISyncProviderPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LanviTixUserControl<T> lanviTixUserControl && lanviTixUserControl.ViewModel != null)
        {
            if (e.NewValue is IWinUISyncProvider winUISyncProvider)
            {
                lanviTixUserControl.ViewModel.WinUISyncProvider = winUISyncProvider;
            }
        }
    }

    /// <summary>
    /// Empty by default; runs at the end of CreateVM and, being public, can also be called from
    /// outside.
    /// </summary>
    public virtual void Initialize()
    {

    }
}
