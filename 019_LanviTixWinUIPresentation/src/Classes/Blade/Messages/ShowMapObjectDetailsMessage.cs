/*
 * Carries a sequence of map objects stored exactly as passed in; nothing here enumerates or copies
 * it, so a lazy sequence runs only when MapObjects is read.
 */
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.Classes.Blade.Messages;

public class ShowMapObjectDetailsMessage
{
    public ShowMapObjectDetailsMessage(IEnumerable<IMapObject> mapObjects)
    {
        MapObjects = mapObjects;
    }

    public IEnumerable<IMapObject> MapObjects { get; }
}
