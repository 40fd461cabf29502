/*
 * Extensions that format a package version and take one digit from its build number.
 */
using Windows.ApplicationModel;

namespace LanviTix.WinUI.Core.Helpers;

public static class VersionExtensions
{
    public static string ToMajMinBldRevString(this PackageVersion version)
    {
        return $"{version.Major}.{version.Minor}.{version.Build}";
    }

    public static ushort GetMRwRev(this PackageVersion version)
    {
        ushort rw = 0;
        ushort subMR = version.Build;
        // Last decimal digit of Build: build 314 gives 4.
        rw = (ushort)(subMR % 10);
        return rw;
    }
}// VersionExtensions
