/*
 * Steps a stored minor and build version forward toward the running package version for minors up
 * to 8. It updates both values through ref, so the caller sees where it stopped.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Settings;

using Windows.ApplicationModel;

namespace LanviTix.WinUI.Services.Classes.UpdateSupport;

internal class UpdateOn10
{
    internal void RunUpdates(ILanviTixLogger logger, IClientSettings clientSettings, PackageVersion current, ref ushort minor, ref ushort build)
    {
        // The loop ends once minor passes the package's minor, or at the first minor above 8.
        while (minor <= current.Minor)
        {
            if (minor <= 8)
            {
                // Build goes from 0 to 1, then jumps straight to the current build. For a current
                // build of 5 it goes 0, 1, 5. A build already at or above it skips this loop.
                while (build < current.Build)
                {
                    if (build == 0)
                    {
                        build++;
                    }
                    else
                    {
                        build = current.Build;
                    }
                }

                // Only minors up to 8 advance here; a higher minor ends the loop below.
                AppUpdateService.SetToNextMinor(ref minor, ref build);
            }
            else
            {
                break;
            }
        }
    }
}
