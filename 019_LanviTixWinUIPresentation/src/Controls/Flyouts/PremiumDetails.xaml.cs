/*
 * A WinUI user control that shows premium details in a pivot and is driven by three dependency
 * properties. Setting IsEnterprise to true removes the webhook pivot item. Assigning a non-null
 * PremiumDetailsMessage sets SelectedIndex from the message's Type.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Presentation.Classes.Blade.Messages;

namespace LanviTix.WinUI.Presentation.Controls.Flyouts;

public sealed partial class PremiumDetails : UserControl
{
    public PremiumDetails()
    {
        // The callback runs only when the value changes, so the default false never triggers it.
        RegisterPropertyChangedCallback(IsEnterpriseProperty,
            (d, p) =>
            {
                if (IsEnterprise)
                {
                    // The removal is one-way: setting IsEnterprise back to false does not restore
                    // the item.
                    DetailsPivot.Items.Remove(WebhookPivotItem);
                }
            });

        RegisterPropertyChangedCallback(PremiumDetailsMessageProperty,
            (d, p) =>
            {
                // A null message leaves SelectedIndex at its last value.
                if (PremiumDetailsMessage != null)
                {
                    // The enum's numeric value becomes the index, so a Type whose value is 2 gives
                    // SelectedIndex 2.
                    SelectedIndex = (int)PremiumDetailsMessage!.Type;
                }
            });

        InitializeComponent();        
    }

    public int SelectedIndex
    {
        get { return (int)GetValue(SelectedIndexProperty); }
        set { SetValue(SelectedIndexProperty, value); }
    }

    public bool IsEnterprise
    {
        get { return (bool)GetValue(IsEnterpriseProperty); }
        set { SetValue(IsEnterpriseProperty, value); }
    }

    public PremiumDetailsMessage PremiumDetailsMessage
    {
        get { return (PremiumDetailsMessage)GetValue(PremiumDetailsMessageProperty); }
        set { SetValue(PremiumDetailsMessageProperty, value); }
    }

    // Using a DependencyProperty as the backing store for SelectedIndex.
    public static readonly DependencyProperty SelectedIndexProperty =
        DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(PremiumDetails), new PropertyMetadata(0));

    /// <summary>
    /// Defaults to false, which keeps the webhook item in the pivot.
    /// </summary>
    public static readonly DependencyProperty IsEnterpriseProperty =
    DependencyProperty.Register(nameof(IsEnterprise), typeof(bool), typeof(PremiumDetails), new PropertyMetadata(false));

    // Using a DependencyProperty as the backing store for PremiumDetailsMessage.
    public static readonly DependencyProperty PremiumDetailsMessageProperty =
        DependencyProperty.Register(nameof(PremiumDetailsMessage), typeof(PremiumDetailsMessage), typeof(PremiumDetails), new PropertyMetadata(null));
}
