/*
 * Hosts the webhook settings editor as a WinUI user control. It exposes four two-way dependency
 * properties marked with BindingProp: the frame container, the webhook being edited, a validity
 * flag and a list of invalid URLs. Its view model is built from two text styles looked up in the
 * control's resources.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using System.Collections.Generic;

namespace LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;

public sealed partial class WebhookConfig : LanviTixUserControl
{
    //-----------------------------------
    // ViewModel
    //-----------------------------------
    #region ViewModel

    public WebhookConfigVM ViewModel => (WebhookConfigVM)ControlViewModel;

    #endregion

    //---------------------------
    // 生成 / 破棄
    //---------------------------
    #region コンストラクタ メソッド

    /// <summary>
    /// Initializes a new instance of the <see cref="WebhookConfig"/> class.
    /// </summary>
    public WebhookConfig()
    {
        // Loads the XAML-defined element tree; it must run before any named element of the control
        // is used.
        InitializeComponent();
    }

    //---------------------------
    // プロパティ
    //---------------------------
    #region プロパティ (WinUI View)

    [BindingProp(BindingMode.TwoWay)]
    public IFrameContainer FrameContainer
    {
        get => (IFrameContainer)GetValue(FrameContainerProperty);
        set => SetValue(FrameContainerProperty, value);
    }
    /// <summary>
    /// Registered with a null default, so FrameContainer reads null until a binding or caller
    /// assigns it.
    /// </summary>
    public static readonly DependencyProperty FrameContainerProperty =
        DependencyProperty.Register(nameof(FrameContainer), typeof(IFrameContainer), typeof(WebhookConfig), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public IWebhook Webhook
    {
        get => (IWebhook)GetValue(WebhookProperty);
        set => SetValue(WebhookProperty, value);
    }
    /// <summary>
    /// Defaults to null, so code reading Webhook must allow for no webhook having been set.
    /// </summary>
    public static readonly DependencyProperty WebhookProperty =
        DependencyProperty.Register(nameof(Webhook), typeof(IWebhook), typeof(WebhookConfig), new PropertyMetadata(null));

    [BindingProp(BindingMode.TwoWay)]
    public bool AllFieldsAreCorrect
    {
        // The cast to bool cannot fail on an unset property because the registered default is
        // false.
        get => (bool)GetValue(AllFieldsAreCorrectProperty);
        set => SetValue(AllFieldsAreCorrectProperty, value);
    }
    /// <summary>
    /// The default of false means the fields count as not correct until the value is explicitly set
    /// to true.
    /// </summary>
    public static readonly DependencyProperty AllFieldsAreCorrectProperty =
        DependencyProperty.Register(nameof(AllFieldsAreCorrect), typeof(bool), typeof(WebhookConfig), new PropertyMetadata(false));

    #endregion

    /// <summary>
    /// ViewModelの生成
    /// </summary>
    public override WebhookConfigVM CreateVM()
    {
        Style titleStyle = ResourceHelper.GetResource<Style>(this, "LanviTixTitle3TextBlockStyle");
        Style attentionStyle = ResourceHelper.GetResource<Style>(this, "RedLanviTixTitle3TextBlockStyle");

        // Argument order matters: the title style goes first and the attention style second, and
        // swapping them would swap the roles the view model uses them for.
        return new WebhookConfigVM(titleStyle, attentionStyle);
    }

    #region プロパティ (WebhookConfigVM)

    [BindingProp(BindingMode.TwoWay)]
    public IReadOnlyCollection<string> InvalidURLList
    {
        get => (IReadOnlyCollection<string>)GetValue(InvalidURLListProperty);
        set => SetValue(InvalidURLListProperty, value);
    }
    /// <summary>
    /// Defaults to null rather than an empty collection, so consumers must check for null before
    /// enumerating.
    /// </summary>
    public static readonly DependencyProperty InvalidURLListProperty =
        DependencyProperty.Register(nameof(InvalidURLList), typeof(IReadOnlyCollection<string>), typeof(WebhookConfig), new PropertyMetadata(null));

    #endregion

    #endregion
}
