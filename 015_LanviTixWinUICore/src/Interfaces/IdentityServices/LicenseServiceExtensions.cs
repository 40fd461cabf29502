/*
 * Adds a paid-tier check to ILicenseService: it asks whether the license is valid at the
 * DeprecatedPro level.
 */
using Acme.Core;

namespace LanviTix.WinUI.Core.Interfaces.IdentityServices
{
    public static class LicenseServiceExtensions
    {
        public static bool HasMinimumPaidTier(this ILicenseService licenseService)
        {
            return licenseService.IsLicenseValid(LicenseLevelType.DeprecatedPro);
        }
    }
}
