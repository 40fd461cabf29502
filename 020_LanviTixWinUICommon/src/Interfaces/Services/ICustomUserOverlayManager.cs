using LanviTix.WinUI.Presentation.Enums;
using Windows.Foundation;

namespace LanviTix.WinUI.Common.Interfaces.Services;

//ili gelen veriler Geojson formatında değil ise bu event dönecek
public interface ICustomUserOverlayManager
{
    void Start();
    /// <summary>
    /// Raised with a ParseError when the source data cannot be turned into GeoJSON.
    /// </summary>
    event TypedEventHandler<ICustomUserOverlayManager, ParseError> TryGetGeojsonFromModelErrorEvent;
}
