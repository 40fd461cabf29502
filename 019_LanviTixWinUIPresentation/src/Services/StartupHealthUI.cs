using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings;
using LanviTix.WinUI.Core.Classes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.Views;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Storage;
using WinUIEx;
using System.Reflection;

namespace LanviTix.WinUI.Presentation.Services
{
    /// <summary>
    /// Shows a recovery prompt after repeated unclean shutdowns. ShowCrashRecoveryDialogAsync opens
    /// a borderless splash window and waits for its content to load, because a ContentDialog needs
    /// that content's XamlRoot. It then asks the user whether to reset to defaults, restore
    /// last-known-good settings parsed from JSON, or keep the current settings. A
    /// TaskCompletionSource links the Loaded handler to the awaiting caller. ResetSettings writes
    /// the chosen values into app local settings by reflection.
    /// </summary>
    internal class StartupHealthUI
    {
        private readonly ILanviTixLogger _logger;
        /// <summary>
        /// Kept so Close can dismiss the splash window after the dialog flow ends.
        /// </summary>
        private Window? _splashWindow;
        /// <summary>
        /// Taken from the splash content once it has loaded; the dialog cannot show without it.
        /// </summary>
        private XamlRoot _xamlRoot;

        public StartupHealthUI(ILanviTixLogger logger)
        {
            _logger = logger;
        }
        /// <summary>
        /// Completes after the user answers; failures anywhere in the flow are caught and dropped,
        /// so callers see a normal return and no result value.
        /// </summary>
        public async Task ShowCrashRecoveryDialogAsync(StartupHealthData data)
        {

            try
            {



                // Create TaskCompletionSource to wait for user input
                var tcs = new TaskCompletionSource<bool>();

                // Built before the dialog so the dialog has a visible host window.
                _splashWindow = new()
                {
                    
                };

                QuickSplash quickSplash = new();
                _splashWindow!.Content = quickSplash;
                // Sizes the window to 600 by 600 and centers it on the screen.
                _splashWindow.CenterOnScreen(600, 600);
                _splashWindow.SystemBackdrop = new Microsoft.UI.Xaml.Media.DesktopAcrylicBackdrop();
                _splashWindow.SetIsAlwaysOnTop(false);
                _splashWindow.SetIsMaximizable(false);
                _splashWindow.SetIsMinimizable(false);
                _splashWindow.SetIsResizable(false);
                _splashWindow.AppWindow.IsShownInSwitchers = true;
                // Popup style removes the standard title bar and frame.
                _splashWindow.SetWindowStyle(WinUIEx.WindowStyle.Popup);
                _splashWindow.Title = "LanviTix Starting Up";
                _splashWindow.Show();
                // The dialog is built here, not inline, because XamlRoot is only valid after the
                // content has loaded.
                quickSplash.Loaded += async delegate (object s, RoutedEventArgs e)
                {
                    _xamlRoot = quickSplash.XamlRoot;
                    // Show dialog on UI thread
                    try
                    {

                        SceneSettings? lastKnownGoodSettings = null;
                        // Null, empty or whitespace JSON leaves lastKnownGoodSettings null, which
                        // removes the second option below.
                        if (!string.IsNullOrWhiteSpace(data.LastKnownGoodSettingsJson))
                        {
                            // JSON text of "null" also gives null here and takes the same path.
                            lastKnownGoodSettings = JsonConvert.DeserializeObject<SceneSettings>(data.LastKnownGoodSettingsJson);
                        }

                        var dialog = new ContentDialog()
                        {
                            Title = "Startup Issue Detected",
                            Content = $"LanviTix did not shut down properly the last {data.CrashCount} times. Would you like to reset to the initial default settings, or start with last known good settings, or try to start with the current settings again?",
                            PrimaryButtonText = "Reset to Default",
                            SecondaryButtonText = "Last Known Valid",
                            CloseButtonText = "Don't Reset",
                            DefaultButton = ContentDialogButton.Primary,
                            XamlRoot = _xamlRoot
                        };


                        // Clearing SecondaryButtonText hides that button, so Secondary cannot come
                        // back and ResetSettings is never given null from that branch.
                        if (lastKnownGoodSettings == null)
                        {
                            dialog.SecondaryButtonText = null;
                            dialog.Content = $"LanviTix did not shut down properly the last {data.CrashCount} times. Would you like to reset to the initial default settings, or try to start with the current settings again?";
                        }

                        var result = await dialog.ShowAsync();

                        // Handle result
                        if (result == ContentDialogResult.Primary)
                        {
                            ResetSettings(SceneSettings.ForDefaultSettings);
                        }
                        else if (result == ContentDialogResult.Secondary)
                        {
                            ResetSettings(lastKnownGoodSettings);
                        }

                        // True only when settings were overwritten; Don't Reset returns None,
                        // which yields false.
                        tcs.SetResult(result == ContentDialogResult.Primary || result == ContentDialogResult.Secondary);
                        lastKnownGoodSettings = null;
                    }
                    catch (Exception ex)
                    {
                        // Faults the awaited task, which the outer catch then swallows.
                        tcs.SetException(ex);
                    }
                };

                // Wait for user's response
                await tcs.Task;
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Does nothing when no window was created, and drops any error from closing.
        /// </summary>
        public void Close()
        { 
            try
            {
                _splashWindow?.Close();
            }
            catch { }
        }

        /// <summary>
        /// Copies each writable public property of source into LocalSettings, but only for keys
        /// already stored; properties without an existing key are skipped, not added.
        /// </summary>
        void ResetSettings(SceneSettings? source)
        {
            // A null source leaves every stored setting unchanged.
            if (source is null) return;
            try
            {
                
                PropertyInfo[] propertyInfos = typeof(SceneSettings).GetProperties();
                foreach (PropertyInfo property in propertyInfos)
                {
                    if (property.CanWrite)
                    {
                        object? value = property.GetValue(source);

                        if (ApplicationData.Current.LocalSettings.Values.ContainsKey(property.Name))
                        {
                            // Enums are unboxed to int before storing; an enum value of 2 is
                            // stored as the integer 2.
                            if (property.PropertyType.IsEnum)
                            {
                                ApplicationData.Current.LocalSettings.Values[property.Name] = (int)value!;
                            }
                            else
                            {
                                ApplicationData.Current.LocalSettings.Values[property.Name] = value;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // An error partway through leaves earlier properties written and later ones
                // unchanged.
                _logger.Log(ex);
                // Stops in the debugger only when one is attached; otherwise logging is the only
                // effect.
                if (Debugger.IsAttached) Debugger.Break();
            }
        }

    }
}
