/*
 * Holds one photo comment's author name and text, read from display_name and message, and raises a
 * change notification only when either value actually changes.
 */
using Newtonsoft.Json;

using ReactiveUI;

using System.ComponentModel;

using WinRT;

namespace LanviTix.WinUI.Core.Models.PhotoShare;

public partial class PhotoShareCommentResponse : ReactiveObject
{
    private string _displayName;

    [JsonProperty("display_name")]
    public string DisplayName
    {
        get => _displayName;
        set => this.RaiseAndSetIfChanged(ref _displayName, value);
    }

    private string _message;

    [JsonProperty("message")]
    public string Message
    {
        get => _message;
        set => this.RaiseAndSetIfChanged(ref _message, value);
    }
}
