/*
 * A WinUI user control for text entry whose title, text, placeholder, multiline flag, regex
 * pattern, custom validation function and title style are dependency properties, each marked with
 * a two-way BindingProp attribute. The constructor loads the XAML, then sets a default title style
 * found by resource key. It then creates a TextInputVM and passes the control, that view model and
 * true to BindHelper.BindProperties. GetResource looks a key up in the control's own resources and
 * then in the application's.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using System;

namespace LanviTix.WinUI.Presentation.Controls;

/// <summary>
/// 文本输入框
/// </summary>
public sealed partial class TextInput : UserControl
{
    /// <summary>
    /// Registered with a null default, but the constructor replaces it. A style set in markup on an
    /// instance is applied after construction and so overrides that default.
    /// </summary>
    public static readonly DependencyProperty TextBlockStyleProperty = DependencyProperty.Register(nameof(TextBlockStyle),
    typeof(Style), typeof(TextInput), new PropertyMetadata(default(Style)));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title),
        typeof(string), typeof(TextInput), new PropertyMetadata(default(string)));

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text),
        typeof(string), typeof(TextInput), new PropertyMetadata(default(string)));

    public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register(nameof(AcceptsReturn),
        typeof(bool), typeof(TextInput), new PropertyMetadata(false));

    public static readonly DependencyProperty RegexPatternProperty = DependencyProperty.Register(nameof(RegexPattern),
        typeof(string), typeof(TextInput), new PropertyMetadata(default(string)));

    public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(nameof(PlaceholderText),
        typeof(string), typeof(TextInput), new PropertyMetadata(default(string)));

    /// <summary>
    /// The function takes the current text and returns a success flag with a message. It defaults
    /// to null, so a caller reading RequiredFunc must handle an unset value.
    /// </summary>
    public static readonly DependencyProperty RequiredFuncProperty = DependencyProperty.Register(nameof(RequiredFunc),
        typeof(Func<string, (bool success, string message)>), typeof(TextInput), new PropertyMetadata(default(Func<string, (bool success, string message)>)));

    public TextInput()
    {
        // Runs first so that resources declared in the control's XAML are in Resources before
        // GetResource searches them.
        InitializeComponent();

        // Becomes null if the key is found nowhere or its value is not a Style.
        TextBlockStyle = this.GetResource<Style>("LanviTixTitle3TextBlockStyle");
        ViewModel = new TextInputVM();

        // Needs ViewModel to be already assigned, which is why this call comes last.
        BindHelper.BindProperties(this, ViewModel, true);
    }

    private T? GetResource<T>(string key)
    {
        // Because of the short-circuit, the application resources are searched only when the local
        // lookup misses. If Application.Current is null, the comparison with true is false.
        if (Resources.TryGetValue(key, out object? value) ||
            Application.Current?.Resources?.TryGetValue(key, out value) == true)
        {
            // If the control's own resources hold the key with a value of another type, the result
            // is default. The application's resources are not tried in that case.
            if (value is T t)
            {
                return t;
            }
        }

        return default;
    }

    /// <summary>
    /// TextBlock样式
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public Style TextBlockStyle
    {
        get => (Style)GetValue(TextBlockStyleProperty);
        set => SetValue(TextBlockStyleProperty, value);
    }

    /// <summary>
    /// 标题
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    /// <summary>
    /// 文本
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Get-only and created once in the constructor, so every binding set up there targets this one
    /// instance.
    /// </summary>
    public TextInputVM ViewModel { get; }

    /// <summary>
    /// 接受返回
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public bool AcceptsReturn
    {
        // Unboxing is safe here because the registered default is false rather than null.
        get => (bool)GetValue(AcceptsReturnProperty);
        set => SetValue(AcceptsReturnProperty, value);
    }

    /// <summary>
    /// 正则表达式
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string RegexPattern
    {
        get => (string)GetValue(RegexPatternProperty);
        set => SetValue(RegexPatternProperty, value);
    }

    /// <summary>
    /// 占位文本
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]
    public string PlaceholderText
    {
        get => (string)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    /// <summary>
    /// 自定义验证函数
    /// </summary>
    [BindingProp(Microsoft.UI.Xaml.Data.BindingMode.TwoWay)]

    public Func<string, (bool success, string message)> RequiredFunc
    {
        // Yields null until a function is assigned, because the metadata default is null.
        get => (Func<string, (bool success, string message)>)GetValue(RequiredFuncProperty);
        set => SetValue(RequiredFuncProperty, value);
    }
}
