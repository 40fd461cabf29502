/*
 * Defines a WinUI user control exposing two bindable dependency properties, ShareCommand and
 * FontIconFontsize, whose values live in the dependency property system rather than in fields.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using LanviTix.WinUI.Resources;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.Controls
{
    public sealed partial class ShareButton : UserControl
    {
        /// <summary>
        /// ShareCommand defaults to null, so no command is present until one is set or bound.
        /// </summary>
        public static readonly DependencyProperty ShareCommandProperty = DependencyProperty.Register(nameof(ShareCommand), typeof(ICommand), typeof(ShareButton), new PropertyMetadata(null));
        /// <summary>
        /// The default is written as 18.0 to match the registered double type.
        /// </summary>
        public static readonly DependencyProperty FontIconFontsizeProperty = DependencyProperty.Register(nameof(FontIconFontsize), typeof(double), typeof(ShareButton), new PropertyMetadata(18.0));

        public ShareButton() => InitializeComponent();

        public ICommand ShareCommand
        {
            // Reads go through GetValue, so bound, styled or default values are returned.
            get => (ICommand)GetValue(ShareCommandProperty);
            set => SetValue(ShareCommandProperty, value);
        }

        public double FontIconFontsize
        {
            get => (double)GetValue(FontIconFontsizeProperty);
            set => SetValue(FontIconFontsizeProperty, value);
        }
    }
}
