namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// The short-term nowcast the nowcast manager downloads and passes on when it is parsed.
/// </summary>
public class NowCastData
{
}
