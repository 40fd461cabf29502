/*
 * Holds one entry of a per-station product list as observable properties; each setter raises
 * ReactiveUI change notifications only when the value differs. New entries default to being both a
 * separator and a header, with elevation support and availability switched on.
 */
using LanviTix.WinUI.Core;
using ReactiveUI;

namespace LanviTix.WinUI.Common.Models.PerStation;


public class PerStationProductItem(): ReactiveObject {
	/// <summary>
	/// With the field keyword, this initializer sets the backing field directly, so no notification
	/// is raised for the default.
	/// </summary>
	public string DisplayName { get => field; set => this.RaiseAndSetIfChanged(ref field, value); } = "Tectonic Didn't Tell Us";
	public PerStationProductType? PerStationProduct { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
    public bool IsSelected { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }


    public  bool IsElevationSupported { get => field; set => this.RaiseAndSetIfChanged(ref field, value); } = true;
    public bool IsAvailable { get => field; set => this.RaiseAndSetIfChanged(ref field, value); } = true;
    public bool IsSeperator { get => field; set => this.RaiseAndSetIfChanged(ref field, value); } = true;
    public bool IsHeaderEntry { get => field; set => this.RaiseAndSetIfChanged(ref field, value); } = true;
    public bool IsFirstItem { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
    public bool IsLastItem { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
    public bool StartNewGroup { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

    /// <summary>
    /// True only when the entry is neither a separator nor a header, so a new item counts as data
    /// only once both flags are cleared. The value is derived and raises no notification of its own
    /// when those flags change.
    /// </summary>
    public bool IsDataItem => !(IsSeperator || IsHeaderEntry);
}
