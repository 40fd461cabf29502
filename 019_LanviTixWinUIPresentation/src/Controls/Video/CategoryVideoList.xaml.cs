#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;

namespace LanviTix.WinUI.Presentation.Controls.Video;

/// <summary>
/// A user control for displaying a category and its video entries.
/// </summary>
public sealed partial class CategoryVideoList : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CategoryVideoList"/> class.
    /// </summary>
    public CategoryVideoList()
    {
        InitializeComponent();
        ViewModel = new();
    }

    /// <summary>
    /// The CategoryVideoListInfo dependency property.
    /// </summary>
    public static readonly DependencyProperty CategoryVideoListInfoProperty = DependencyProperty.Register(
        nameof(CategoryVideoListInfo),
        typeof(CategoryVideoListInfo),
        typeof(CategoryVideoList),
        new PropertyMetadata(null, CategoryVideoListInfoPropertyChangedCallback));

    /// <summary>
    /// Gets or sets the <see cref="CategoryVideoListInfo"/> instance that contains the category and video entries.
    /// </summary>
    public CategoryVideoListInfo? CategoryVideoListInfo
    {
        get => (CategoryVideoListInfo?)GetValue(CategoryVideoList.CategoryVideoListInfoProperty);
        set => SetValue(CategoryVideoList.CategoryVideoListInfoProperty, value);
    }

    /// <summary>
    /// Runs only when the value actually changes. Re-setting the same instance does not call it
    /// again.
    /// </summary>
    private static void CategoryVideoListInfoPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A value set while ViewModel is still null is never copied to it.
        if (d is CategoryVideoList sender && sender.ViewModel is not null)
        {
            // The template binds through ViewModel rather than to this property, so the value must
            // be copied here. Assigning null clears the category and listing shown.
            sender.ViewModel.CategoryVideoListInfo = sender.CategoryVideoListInfo;
        }
    }

    /// <summary>
    /// Gets the ViewModel instance associated with this control.
    /// </summary>
    public CategoryVideoListVM ViewModel { get; }

    /// <summary>
    /// The Logger depenedency property.
    /// </summary>
    public static readonly DependencyProperty LoggerProperty = DependencyProperty.Register(
        nameof(Logger),
        typeof(ILanviTixLogger),
        typeof(CategoryVideoList),
        new PropertyMetadata(default, (d, p) => { }));

    /// <summary>
    /// Gets or sets the logger instance used by this control.
    /// </summary>
    public ILanviTixLogger Logger
    {
        // Returns null until a logger is set, because the registered default is null.
        get => (ILanviTixLogger)GetValue(LoggerProperty);
        set => SetValue(LoggerProperty, value);
    }
}
