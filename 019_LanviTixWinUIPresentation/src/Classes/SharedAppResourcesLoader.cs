/*
 * Fills an application resource dictionary in a fixed order. First it tries to merge the optional
 * XamlControlsResources, then it merges a fixed list of package dictionaries, then it stores one
 * instance of each converter under its class name. Progress and failures go to the optional log
 * callbacks. A failure in the XamlControlsResources step is logged and swallowed. A failure on a
 * listed dictionary or a converter is logged and rethrown, which stops the remaining steps and
 * leaves the earlier additions in place.
 */
using CommunityToolkit.WinUI.Converters;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Converters;
using System.Runtime.InteropServices;

namespace LanviTix.WinUI.Presentation.Classes
{
    public static class SharedAppResourcesLoader
    {
        /// <summary>
        /// Array order is merge order. WinUI searches merged dictionaries from the last added
        /// backward, so a key defined in a later entry wins over an earlier one.
        /// </summary>
        private static readonly string[] SharedDictionaryUris =
        [
            "ms-appx:///LanviTix.Controls/Themes/Generic.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Colors.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Themes.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Resources.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/FontResources.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/Styles.xaml",
            "ms-appx:///lanvitix.winui.resources/ResourceDictionaries/ButtonStyles.xaml"
        ];

        public static void LoadInto(
            ResourceDictionary appResources,
            Action<string>? logInfo = null,
            Action<string>? logError = null)
        {
            // The null case is logged first so the callback records it before the
            // ArgumentNullException below is thrown.
            if (appResources is null)
            {
                logError?.Invoke("this.Resources == null in the App.xaml.cs");
            }

            ArgumentNullException.ThrowIfNull(appResources);

            // Official optional shared default theme/resources package.
            TryAddXamlControlsResources(appResources, logInfo, logError);

            // Dictionaries are added one at a time. If the third URI fails, the first two stay
            // merged and the rest are never attempted.
            foreach (var uri in SharedDictionaryUris)
            {
                try
                {
                    logInfo?.Invoke($"[AppDiag] Loading merged ResourceDictionary: {uri}");

                    // An exception from parsing the URI, loading the Source or adding the
                    // dictionary lands in the catch below.
                    var merged = new ResourceDictionary
                    {
                        Source = new Uri(uri)
                    };

                    appResources.MergedDictionaries.Add(merged);

                    logInfo?.Invoke($"[AppDiag] Loaded merged ResourceDictionary: {uri}");
                }
                catch (Exception ex)
                {
                    logError?.Invoke($"[AppDiag] *** Failed merged ResourceDictionary: {uri} :: {ex.GetType().Name}: {ex.Message}");
                    // The bare throw rethrows the original exception with its stack, so the caller
                    // sees the real load failure after it has been logged.
                    throw;
                }
            }

            // Global converter singletons.
            AddResourceFactory(
                appResources,
                nameof(NullableDoubleToDoubleConverter),
                () => new NullableDoubleToDoubleConverter(),
                logInfo,
                logError);

            // Keys come from nameof, so XAML must refer to each converter by its bare class name,
            // such as EmptyStringToVisibilityConverter.
            AddResourceFactory(
                appResources,
                nameof(EmptyStringToVisibilityConverter),
                () => new EmptyStringToVisibilityConverter(),
                logInfo,
                logError);

            AddResourceFactory(
                appResources,
                nameof(VisibilityNegationConverter),
                () => new VisibilityNegationConverter(),
                logInfo,
                logError);

            AddResourceFactory(
                appResources,
                nameof(NullVisibilityConverter),
                () => new NullVisibilityConverter(),
                logInfo,
                logError);

            AddResourceFactory(
                appResources,
                nameof(BoolToBrushConverter),
                () => new BoolToBrushConverter(),
                logInfo,
                logError);

            AddResourceFactory(
                appResources,
                nameof(BoolNegationConverter),
                () => new BoolNegationConverter(),
                logInfo,
                logError);

            AddResourceFactory(
                appResources,
                nameof(BoolToVisibilityConverter),
                () => new BoolToVisibilityConverter(),
                logInfo,
                logError);
        }

        /// <summary>
        /// Creates the value through the factory and stores it under the key. An exception from
        /// either the factory or the store is logged with its type and message, then rethrown.
        /// </summary>
        private static void AddResourceFactory(
            ResourceDictionary appResources,
            string key,
            Func<object> factory,
            Action<string>? logInfo,
            Action<string>? logError)
        {
            try
            {
                logInfo?.Invoke($"[AppDiag] Creating shared resource: {key}");
                var value = factory();
                logInfo?.Invoke($"[AppDiag] Created shared resource: {key}");

                AddResource(appResources, key, value, logInfo);
            }
            catch (Exception ex)
            {
                logError?.Invoke($"[AppDiag] *** Failed shared resource: {key} :: {ex.GetType().Name}: {ex.Message}");
                throw;
            }
        }

        private static void AddResource(
            ResourceDictionary appResources,
            string key,
            object value,
            Action<string>? logInfo)
        {
            logInfo?.Invoke($"[AppDiag] Adding shared resource: {key}");

            // The indexer set inserts the key, or replaces an entry already under it, so calling
            // LoadInto twice overwrites the converters instead of failing on them.
            appResources[key] = value;

            logInfo?.Invoke($"[AppDiag] Added shared resource: {key}");
        }

        /// <summary>
        /// Unlike the other steps, both creating and merging this dictionary are best-effort, and a
        /// failure leaves the app running without it. A COMException logs its HResult as eight
        /// uppercase hex digits, so a negative HResult prints in its unsigned 32-bit form.
        /// </summary>
        private static void TryAddXamlControlsResources(
            ResourceDictionary appResources,
            Action<string>? logInfo,
            Action<string>? logError)
        {
            // This is declared outside the first try so the second try can use the created
            // instance.
            XamlControlsResources resources;
            try
            {
                logInfo?.Invoke("[AppDiag] Creating merged ResourceDictionary: XamlControlsResources");
                resources = new XamlControlsResources();
                logInfo?.Invoke("[AppDiag] Created merged ResourceDictionary: XamlControlsResources");
            }
            catch (COMException ex)
            {
                logError?.Invoke($"[AppDiag] *** Failed creating XamlControlsResources :: HRESULT=0x{ex.HResult:X8}: {ex.Message}");
                // Returning here skips the merge, because there is no instance to add.
                return;
            }
            catch (Exception ex)
            {
                logError?.Invoke($"[AppDiag] *** Failed creating XamlControlsResources :: {ex.GetType().Name}: {ex.Message}");
                return;
            }

            try
            {
                logInfo?.Invoke("[AppDiag] Adding merged ResourceDictionary: XamlControlsResources");
                appResources.MergedDictionaries.Add(resources);
                logInfo?.Invoke("[AppDiag] Added merged ResourceDictionary: XamlControlsResources");
            }
            catch (COMException ex)
            {
                logError?.Invoke($"[AppDiag] *** Failed adding XamlControlsResources :: HRESULT=0x{ex.HResult:X8}: {ex.Message}");
            }
            catch (Exception ex)
            {
                logError?.Invoke($"[AppDiag] *** Failed adding XamlControlsResources :: {ex.GetType().Name}: {ex.Message}");
            }
        }
    }
}
