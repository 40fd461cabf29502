/*
 * Pairs station definitions with a group key, either by holding a caller's list beside a string
 * key or by being the list itself.
 */
using System.Collections.Generic;
using LanviTix.WinUI.Core.Classes;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.AnimationProduct;

public class CollectionViewGroup
{
    public string Key { get; }
    public List<StationDefinition> Items { get; }

    public CollectionViewGroup(string key, List<StationDefinition> items)
    {
        Key = key;
        Items = items;
    }
}

public class StationGroupedList : List<StationDefinition>
{
    /// <summary>
    /// The base constructor copies the stations into this list, so later changes to the source
    /// sequence do not show here.
    /// </summary>
    public StationGroupedList(string key, IEnumerable<StationDefinition> stations) : base(stations)
    {
        Key = key;
    }
    public object Key { get; set; }

    public override string ToString()
    {
        return $"Group {Key}";
    }
}
