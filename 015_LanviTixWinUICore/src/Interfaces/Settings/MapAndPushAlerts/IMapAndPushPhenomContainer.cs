/*
 * Exposes one method that returns the container's phenoms as a list of strings.
 */
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Interfaces.Settings.MapAndPushAlerts
{
    public interface IMapAndPushPhenomContainer
    {
        List<string> GetPhenomsList();
    }
}
