/*
 * A user control that presents two options, with the selection held in the single bool
 * IsFirstOptionSelected and the labels in Option1Text and Option2Text, all exposed as dependency
 * properties. The constructor builds a BinaryExclusiveSelectorVM and hands it, together with the
 * control, to BindHelper.BindProperties. Whenever the control's automation ID changes, the two
 * child toggles get IDs derived from it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels;

using LanviTix.WinUI.Common.Helpers;

namespace LanviTix.WinUI.Presentation.Controls;

public sealed partial class BinaryExclusiveSelector : UserControl
{
    public BinaryExclusiveSelector()
	{
        // Runs first so that CelsiusToggle and FahrenheitToggle exist before ApplyAutomationIds
        // can reach them.
        this.InitializeComponent();

        // ViewModel is get-only, so this is its only assignment, and it must come before
        // BindHelper receives it.
        ViewModel = new BinaryExclusiveSelectorVM();
        BindHelper.BindProperties(this, ViewModel);

        // Handle automation ID changes (apply to child toggle buttons)
        this.RegisterPropertyChangedCallback(Microsoft.UI.Xaml.Automation.AutomationProperties.AutomationIdProperty, (_, _) =>
        {
            ApplyAutomationIds();
        });
    }

    private void ApplyAutomationIds()
    {
        var baseId = Microsoft.UI.Xaml.Automation.AutomationProperties.GetAutomationId(this);
        // A null or empty ID leaves the toggles' IDs unchanged; a base ID of "Units" gives
        // "Units.Option1" and "Units.Option2".
        if (!string.IsNullOrEmpty(baseId))
        {
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(CelsiusToggle, $"{baseId}.Option1");
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(FahrenheitToggle, $"{baseId}.Option2");
        }
    }

    /// <summary>
    /// The default is true, so the first option counts as selected until a value is set.
    /// </summary>
    public static readonly DependencyProperty IsFirstOptionSelectedProperty = DependencyProperty.Register(
        nameof(IsFirstOptionSelected), typeof(bool), typeof(BinaryExclusiveSelector), new PropertyMetadata(true));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public bool IsFirstOptionSelected
    {
        get => (bool)GetValue(IsFirstOptionSelectedProperty);
        set => SetValue(IsFirstOptionSelectedProperty, value);
    }

    public BinaryExclusiveSelectorVM ViewModel { get; }
    /// <summary>
    /// Both label properties fall back to their own names as literal text until a value is set.
    /// </summary>
    public static readonly DependencyProperty Option1TextProperty = DependencyProperty.Register(
        nameof(Option1Text), typeof(string), typeof(BinaryExclusiveSelector), new PropertyMetadata("Option1Text"));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string Option1Text
    {
        get => (string)GetValue(Option1TextProperty);
        set => SetValue(Option1TextProperty, value);
    }

    public static readonly DependencyProperty Option2TextProperty = DependencyProperty.Register(
        nameof(Option2Text), typeof(string), typeof(BinaryExclusiveSelector), new PropertyMetadata("Option2Text"));

    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string Option2Text
    {
        get => (string)GetValue(Option2TextProperty);
        set => SetValue(Option2TextProperty, value);
    }
}
