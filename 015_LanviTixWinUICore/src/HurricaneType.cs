/*
 * Storm classes listed strongest first, so Category5 is 0 and RemnantsOf is 8.
 */
namespace LanviTix.WinUI.Core;

public enum HurricaneType {
    Category5,
    Category4,
    Category3,
    Category2,
    Category1,
    TropicalStorm,
    TropicalDepression,
    PostTropicalCyclone,
    RemnantsOf
}
