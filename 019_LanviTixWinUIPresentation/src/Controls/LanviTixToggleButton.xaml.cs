/*
 * Code-behind for a toggle row control: dependency properties hold its text, on state, visibility,
 * border choice, text style, extra content and a tapped command, and the constructor connects them
 * to a view model. Construction runs in order: it loads the XAML, resolves styles from local or
 * application resources, builds the view model from two grid styles, and hands the control and
 * view model to BindHelper.BindProperties. Automation labels are wired once, and child automation
 * IDs are derived again each time the control's own ID changes. Taps on the grid are marked
 * handled.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Controls;
namespace LanviTix.WinUI.Presentation.Controls;

using System.Windows.Input;
using Microsoft.UI.Xaml.Automation;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels.Controls;

public sealed partial class LanviTixToggleButton {
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(LanviTixToggleButton), new PropertyMetadata(default(string)));
    [BindingProp(BindingMode.TwoWay)]
    public string Text {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public static readonly DependencyProperty MiddleTextProperty =
        DependencyProperty.Register(nameof(MiddleText), typeof(string), typeof(LanviTixToggleButton), new PropertyMetadata(default(string)));
    [BindingProp(BindingMode.TwoWay)]
    public string MiddleText {
        get => (string)GetValue(MiddleTextProperty);
        set => SetValue(MiddleTextProperty, value);
    }

    /// <summary>
    /// Defaults to false and is tagged SpecialBindingProp, unlike the TwoWay BindingProp used on
    /// the text and style properties.
    /// </summary>
    public static readonly DependencyProperty IsOnProperty =
        DependencyProperty.Register(nameof(IsOn), typeof(bool), typeof(LanviTixToggleButton), new PropertyMetadata(defaultValue: false));
    [SpecialBindingProp]
    public bool IsOn {
        get => (bool)GetValue(IsOnProperty);
        set => SetValue(IsOnProperty, value);
    }

    /// <summary>
    /// default(Visibility) is Visible, the enum's zero value, so the on indicator starts shown
    /// unless a binding sets Collapsed.
    /// </summary>
    public static readonly DependencyProperty IsOnVisibilityProperty =
        DependencyProperty.Register(nameof(IsOnVisibility), typeof(Visibility), typeof(LanviTixToggleButton), new PropertyMetadata(default(Visibility)));
    [BindingProp(BindingMode.TwoWay)]
    public Visibility IsOnVisibility {
        get => (Visibility)GetValue(IsOnVisibilityProperty);
        set => SetValue(IsOnVisibilityProperty, value);
    }
    /// <summary>
    /// Defaults to true rather than the type default and carries no binding attribute.
    /// </summary>
    public static readonly DependencyProperty IsOnEnabledProperty =
        DependencyProperty.Register(nameof(IsOnEnabled), typeof(bool), typeof(LanviTixToggleButton), new PropertyMetadata(true));
    public bool IsOnEnabled {
        get => (bool)GetValue(IsOnEnabledProperty);
        set => SetValue(IsOnEnabledProperty, value);
    }

    /// <summary>
    /// RightContent and DownContent accept any object and default to null.
    /// </summary>
    public static readonly DependencyProperty RightContentProperty =
        DependencyProperty.Register(nameof(RightContent), typeof(object), typeof(LanviTixToggleButton), new PropertyMetadata(default(object)));
    public object RightContent {
        get => GetValue(RightContentProperty);
        set => SetValue(RightContentProperty, value);
    }

    public static readonly DependencyProperty DownContentProperty =
        DependencyProperty.Register(nameof(DownContent), typeof(object), typeof(LanviTixToggleButton), new PropertyMetadata(default(object)));
    public object DownContent {
        get => GetValue(DownContentProperty);
        set => SetValue(DownContentProperty, value);
    }

    /// <summary>
    /// Defaults to false; HideBorder is tagged TwoWay like Text.
    /// </summary>
    public static readonly DependencyProperty HideBorderProperty =
        DependencyProperty.Register(nameof(HideBorder), typeof(bool), typeof(LanviTixToggleButton), new PropertyMetadata(false));
    [BindingProp(BindingMode.TwoWay)]
    public bool HideBorder {
        get => (bool)GetValue(HideBorderProperty);
        set => SetValue(HideBorderProperty, value);
    }

    /// <summary>
    /// Each call builds a new ResourceDictionary from the URI, so the dictionary is loaded again
    /// every time. A missing key or a value of another type yields default, while a string that is
    /// not an absolute URI makes the Uri constructor throw.
    /// </summary>
    public static T? GetResource<T>(string key, string uriString) {
        ResourceDictionary rd = new ResourceDictionary { Source = new Uri(uriString) };
        return rd.TryGetValue(key, out object? value) && value is T t
            ? t
            : default;
    }
    public static readonly DependencyProperty TextBlockStyleProperty =
        DependencyProperty.Register(nameof(TextBlockStyle), typeof(Style), typeof(LanviTixToggleButton), new PropertyMetadata(default(Style)));
    [BindingProp(BindingMode.TwoWay)]
    public Style TextBlockStyle {
        get => (Style)GetValue(TextBlockStyleProperty);
        set => SetValue(TextBlockStyleProperty, value);
    }

    public static readonly DependencyProperty TappedCommandProperty =
        DependencyProperty.Register(
        nameof(TappedCommand),
        typeof(ICommand),
        typeof(LanviTixToggleButton),
        new PropertyMetadata(default(ICommand))
    );

    [BindingProp(BindingMode.TwoWay)]
    public ICommand TappedCommand {
        get => (ICommand)GetValue(TappedCommandProperty);
        set => SetValue(TappedCommandProperty, value);
    }

    public static readonly DependencyProperty TappedCommandParameterProperty =
        DependencyProperty.Register(
        nameof(TappedCommandParameter),
        typeof(object),
        typeof(LanviTixToggleButton),
        new PropertyMetadata(default(object))
    );

    [BindingProp(BindingMode.TwoWay)]
    public object TappedCommandParameter {
        get => GetValue(TappedCommandParameterProperty);
        set => SetValue(TappedCommandParameterProperty, value);
    }

    public LanviTixToggleButtonVM ViewModel { get; }
    public LanviTixToggleButton() {
        InitializeComponent();
        // The one-argument call uses the private instance lookup. The null-forgiving operator
        // hides a missing key, which would leave TextBlockStyle null.
        TextBlockStyle = this.GetResource<Style>("LanviTixTitle3TextBlockStyle")!;
        Style dark = this.GetResource<Style>("LayerChoiceGridDark")!;
        Style darkNoBorder = this.GetResource<Style>("LayerChoiceGridDarkNoBorder")!;
        // The view model must exist before BindProperties runs, and both grid styles must be
        // resolved first because its constructor takes them.
        ViewModel = new LanviTixToggleButtonVM(dark, darkNoBorder);
        BindHelper.BindProperties(this, ViewModel, true);

        // Apply automation IDs when set after construction
        this.RegisterPropertyChangedCallback(AutomationProperties.AutomationIdProperty, (_, _) => ApplyAutomationIds());

        // ToggleSwitch and RowLabel are named XAML elements that exist only after
        // InitializeComponent.
        AutomationProperties.SetLabeledBy(ToggleSwitch, RowLabel);

        // When hosted in a ListViewItem, label the item as well
        if (Content is ListViewItem item) {
            // Content is checked only once, here, so a ListViewItem assigned later does not get
            // the label.
            AutomationProperties.SetLabeledBy(item, RowLabel);
        }
    }

    /// <summary>
    /// Derives child IDs from the control's own ID: "Wifi" becomes "Wifi.Toggle" and "Wifi.Label".
    /// A null or empty ID skips the update, so children keep any earlier IDs.
    /// </summary>
    private void ApplyAutomationIds() {
        string id = AutomationProperties.GetAutomationId(this);
        if (!string.IsNullOrEmpty(id)) {
            AutomationProperties.SetAutomationId(ToggleSwitch, $"{id}.Toggle");
            AutomationProperties.SetAutomationId(RowLabel, $"{id}.Label");
        }
    }

    /// <summary>
    /// Searches the control's own Resources first, then the application's. A value of the wrong
    /// type is skipped as if absent, and default is returned when neither level matches.
    /// </summary>
    private T? GetResource<T>(string key) {
        if (Resources.TryGetValue(key, out object? local) && local is T localValue) {
            return localValue;
        }
        if (Application.Current.Resources.TryGetValue(key, out object? global) && global is T globalValue) {
            return globalValue;
        }
        return default;
    }

    private void Grid_Tapped(object sender, TappedRoutedEventArgs e) {
        // Setting Handled stops the Tapped routed event from bubbling to ancestor elements.
        e.Handled = true;
    }
}
