/*
 * Pairs an identifier with a point and flattens it to text: for Id "a" at (2, 3), ToString gives
 * "a,2,3".
 */
using LanviTix.WinUI.Core.Interfaces;

using Newtonsoft.Json.Linq;

using ReactiveUI;


using WinRT;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public record class PhotoShareMarker(string Id, Windows.Foundation.Point Location)
{
    public override string ToString()
    {
        return $"{Id},{Location.X},{Location.Y}";
    }
}
