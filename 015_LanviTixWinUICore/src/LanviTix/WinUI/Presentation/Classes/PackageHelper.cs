/*
 * Builds version strings for display, taken from the package identity when packaged and from the
 * entry assembly otherwise, and appends an edition suffix from the app configuration. It also asks
 * the Store for pending updates and orders two package versions.
 */
using Windows.ApplicationModel;
using Windows.Services.Store;
using LanviTix.WinUI.Core.StaticHelpers;
using System.Reflection;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Classes
{
    public static class PackageHelper
    {
        public static string GetVersionInfo(ILanviTixApp? lanviTixApp)
        {
            // E.g. packaged 1.2.3 with a Pro configuration gives "Version: 1.2.3  - Pro", with two
            // spaces because the suffix begins with one.
            return "Version: " + PackageHelper.GetVersionNumericValues() + " " +
                   CompilerFlags(lanviTixApp);
        }

        public static string GetVersionNumericValues()
        {
            if (DeploymentHelper.IsPackaged)
            {
                return $"{Package.Current.Id.Version.Major}." +
                       $"{Package.Current.Id.Version.Minor}." +
                       $"{Package.Current.Id.Version.Build}";
            }
            else
            {
                var assemblyName = Assembly.GetEntryAssembly()!.GetName();
                var version = assemblyName.Version ?? new Version(0, 0, 0, 0);
                return $"{version.Major}." +
                       $"{version.Minor}." +
                       $"{version.Build}." +
                       $"{version.Revision}";
            }
        }

        public static string CompilerFlags(ILanviTixApp? lanviTixApp)
        {
            string rVal = ""; 
            // The flags are checked in a fixed order and only the first true one is used; a null
            // app or configuration, or no flag set, yields an empty string.
            if (lanviTixApp?.AppConfiguration != null)
            {
                if (lanviTixApp.AppConfiguration.IsEnterprise)
                {
                    rVal += " - ENTERPRISE";
                }
                else if (lanviTixApp.AppConfiguration.IsInHouse)
                {
                    rVal += " - INHOUSE";
                }
                else if (lanviTixApp.AppConfiguration.IsPro)
                {
                    rVal += " - Pro";
                }
                else if (lanviTixApp.AppConfiguration.IsStoreRelease)
                {
                    rVal += " - STORERELEASE";
                }
            }
               return rVal;
        }

        public static async Task<bool> IsThereNewAppUpdateAsync()
        {
            var result = false;
            StoreContext context = StoreContext.GetDefault();
            IReadOnlyList<StorePackageUpdate> updates = await context.GetAppAndOptionalStorePackageUpdatesAsync();
            // Any update the Store reports, for the app or an optional package, counts.
            if (updates != null && updates.Count > 0)
                result = true;

            return result;
        }

        public static int CompareVersions(PackageVersion version1, PackageVersion version2)
        {
            ushort[] versionParts1 = { version1.Major, version1.Minor, version1.Build, version1.Revision };
            ushort[] versionParts2 = { version2.Major, version2.Minor, version2.Build, version2.Revision };

            // Compare version parts
            for (var i = 0; i < versionParts1.Length - 1; i++)
            {
                if (versionParts1[i] != versionParts2[i])
                {
                    return versionParts1[i] > versionParts2[i] ? 1 : -1;
                }
            }

            // Compare revision parts
            if (versionParts1[^1] == versionParts2[^1])
            {
                return 0;
            }
            return versionParts1[^1] > versionParts2[^1] ? 1 : -1;
        }
    }
}
