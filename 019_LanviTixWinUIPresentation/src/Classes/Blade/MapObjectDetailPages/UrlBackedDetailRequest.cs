namespace LanviTix.WinUI.Presentation.Classes.Blade.MapObjectDetailPages;

/// <summary>
/// Base for synthetic navigation models that carry a details URL. Types deriving from it
/// are excluded from MapObjectDetailHelper's model→page dictionary.
/// </summary>
public abstract class UrlBackedDetailRequest
{
    protected UrlBackedDetailRequest(string detailsUrl)
    {
        DetailsUrl = detailsUrl;
    }

    public string DetailsUrl { get; }
}
