namespace LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;

/// <summary>
/// Synthetic navigation model for the Mesoscale Discussions details page.
/// </summary>
public class MesoscaleDetailRequest : UrlBackedDetailRequest
{
    public MesoscaleDetailRequest(string detailsUrl) : base(detailsUrl)
    {
    }
}
