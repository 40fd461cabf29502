/*
 * License tiers, ordered from None (0) up to Enterprise (4).
 */
using Windows.Foundation.Metadata;

namespace LanviTix.WinUI.Core;

public enum LicenseLevelType {
    None,
    RemoveAds,
    /// <summary>
    /// DeprecationType.Deprecate marks DeprecatedPro as deprecated but keeps its value of 2.
    /// </summary>
    [Deprecated("This is for grandfathering, no new licenses of this type should be bought", DeprecationType.Deprecate, 1678478006u)]
    DeprecatedPro,
    Premium,
    Enterprise
}
