/*
 * Palette collection exposing a value range, its segments and its properties.
 */
using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Interfaces;

public interface IRadarPaletteCollection {
    double MaxValue { get; }
    double MinValue { get; }
    List<ISegment> Palettes { get; set; }
    IProperties Properties { get; set; }
    double Range { get; }

    void SetParents();
    /// <summary>
    /// Takes a percentage position and the settings, and returns tooltip text for that point.
    /// </summary>
    string ToolTipAtPercentage(double percentage, ITectonicSettings settings);
}
