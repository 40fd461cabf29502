// Stand-in for the unserved CommunityToolkit.WinUI.Controls.SettingsControls package: SettingsExpander as the program
// uses it (Header, Description, IsExpanded). Built on the platform Expander (its default style, chevron and IsExpanded);
// the expander's header shows Header with Description under it. The expander's Content is the expanded area.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class SettingsExpander : Expander
{
    public static readonly new DependencyProperty HeaderProperty = DependencyProperty.Register(
        nameof(Header), typeof(object), typeof(SettingsExpander), new PropertyMetadata(null, (d, e) => ((SettingsExpander)d).header.Content = e.NewValue));

    public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
        nameof(Description), typeof(object), typeof(SettingsExpander), new PropertyMetadata(null, OnDescriptionChanged));

    readonly ContentPresenter header = new();
    readonly ContentPresenter description = new() { FontSize = 12, TextWrapping = TextWrapping.Wrap, Opacity = 0.8, Visibility = Visibility.Collapsed };

    public SettingsExpander()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        base.Header = new StackPanel { Margin = new Thickness(0, 8, 0, 8), Children = { header, description } };
    }

    /// <summary>The setting's title (the platform Expander's Header holds the title and description together).</summary>
    public new object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

    public object Description { get => GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }

    static void OnDescriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var self = (SettingsExpander)d;
        self.description.Content = e.NewValue;
        self.description.Visibility = e.NewValue is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
