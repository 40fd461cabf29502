/*
 * Wraps a toast push payload as a reactive map object, copying its title, text, alert type and
 * test flag into properties that raise change notifications. Each instance starts with a grey
 * rectangle as its map visual.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Enums.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using ReactiveUI;
using Windows.UI;

namespace LanviTix.WinUI.Core.Models;

public class PushNotificationMapObject : ReactiveObject, IMapObject
{
    private string _header = string.Empty;
    private string _text = string.Empty;
    private ToastAlertType _alertType;
    private UIElement _uiElement;

    public PushNotificationMapObject()
    {
        // Opaque mid grey (128, 128, 128); UiElement can be replaced later through its setter.
        UiElement = new MapObjectRect(Color.FromArgb(255, 128, 128, 128));
    }

    public string Header
    {
        get => _header;
        set => this.RaiseAndSetIfChanged(ref _header, value);
    }

    public string Text
    {
        get => _text;
        set => this.RaiseAndSetIfChanged(ref _text, value);
    }

    public ToastAlertType AlertType
    {
        get => _alertType;
        set => this.RaiseAndSetIfChanged(ref _alertType, value);
    }

    public UIElement UiElement
    {
        get => _uiElement;
        set => this.RaiseAndSetIfChanged(ref _uiElement, value);
    }

    public bool IsTest { get; set; }

    /// <summary>
    /// A null title or text becomes an empty string, so Header and Text are never null.
    /// </summary>
    public static PushNotificationMapObject? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            return new PushNotificationMapObject
            {
                Header = payload.Title ?? string.Empty,
                Text = payload.Text ?? string.Empty,
                AlertType = payload.AlertType,
                IsTest = payload.IsTestToast
            };
        }
        catch (Exception ex)
        {
            // Any failure while building is logged, and the method then yields null, so callers
            // must check the result.
            Acme.Core.LoggingExtensions._logger?.LogException(ex);
        }
        return default;
    }
}
