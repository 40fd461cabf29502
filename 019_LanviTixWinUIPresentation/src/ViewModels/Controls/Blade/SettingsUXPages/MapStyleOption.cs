/*
 * Holds one ready-to-bind entry for a map style picker: its tile type, title, preview image,
 * colours and lock state. The hex colour strings are turned into brushes once in the constructor.
 * Every other member is either a read-only value or derived from one.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Core;

using System;

using Windows.Graphics.Imaging;

using static Acme.Core.ColorExtensions;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages
{

    public sealed class MapStyleOption
    {
        public MapStyleOption(MapTileTypeEnum type, string title, ImageSource image, string backgroundHex, string borderHex, bool isLocked)
        {
            this.Type = type;
            this.Title = title;
            this.Image = image;
            // Both brushes are built once here, and every later read returns the same instances.
            this.Background = new SolidColorBrush(backgroundHex.GetColorFromHexString());
            this.Border = new SolidColorBrush(borderHex.GetColorFromHexString());
            this.IsLocked = isLocked;
        }

        public MapTileTypeEnum Type { get; }
        /// <summary>
        /// Exposes the tile type as its underlying integer for bindings that need a number.
        /// </summary>
        public int TypeValue => (int)this.Type;
        public string Title { get; }
        public ImageSource Image { get; }
        public Brush Background { get; }
        public Brush Border { get; }
        public bool IsLocked { get; }
        /// <summary>
        /// Visible when locked and Collapsed otherwise, so a lock overlay can bind to it directly.
        /// </summary>
        public Visibility LockVisibility => this.IsLocked ? Visibility.Visible : Visibility.Collapsed;
    }
}
