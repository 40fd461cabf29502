/*
 * A WinUI user control for web video playback that hands its work to a WebVideoPlayerVM it creates
 * itself. The constructor passes the control and that view model to BindHelper, and the properties
 * tagged with BindingProp declare a two-way binding mode. When the view model raises
 * VideoEntryChanged, the control runs VideoEntryChangedCommand, if one is set. ExecuteGeneralPlay
 * starts playback through the view model and reports any failure to the Logger property.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Common.Settings.Attributes;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes.Video;
using LanviTix.WinUI.Presentation.Controls.Video;
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace LanviTix.WinUI.Presentation.Controls.Video;

public sealed partial class WebVideoPlayer : UserControl, IVideoPlayable
{
    #region DPs

    /// <summary>
    /// This property has no BindingProp attribute, unlike the state properties below. Only
    /// Vm_VideoEntryChanged reads it, and its null default means nothing runs until a command is
    /// assigned.
    /// </summary>
    public static readonly DependencyProperty VideoEntryChangedCommandProperty = DependencyProperty.Register(
        nameof(VideoEntryChangedCommand), typeof(ICommand), typeof(WebVideoPlayer), new PropertyMetadata(null)
    );
    #endregion

    #region Private Fields

    /// <summary>
    /// Created once per control instance in the constructor and never replaced, so every binding
    /// and event subscription targets this one object.
    /// </summary>
    private readonly WebVideoPlayerVM ViewModel;
    #endregion

    #region Public Constructors

    public WebVideoPlayer()
    {
        this.InitializeComponent();

        #region VM
        ViewModel = new WebVideoPlayerVM();

        // The handler is attached before BindHelper runs, so any entry change the binding triggers
        // already reaches the command path.
        ViewModel.VideoEntryChanged += Vm_VideoEntryChanged;

        // The final argument is true. The type arguments name the control and the view model on
        // both sides.
        BindHelper.BindProperties<WebVideoPlayer, WebVideoPlayerVM, WebVideoPlayer, WebVideoPlayerVM>(this, this.ViewModel, true);
        #endregion
    }

    #endregion

    #region Public Properties

    public ICommand VideoEntryChangedCommand
    {
        get => (ICommand)GetValue(VideoEntryChangedCommandProperty); set => SetValue(VideoEntryChangedCommandProperty, value);
    }

    /// <summary>
    /// The two-way binding mode lets the view model push a changed entry back into this dependency
    /// property.
    /// </summary>
    [BindingProp(BindingMode.TwoWay)]
    public IVideoEntry VideoEntry
    {
        get => (IVideoEntry)GetValue(VideoEntryProperty);
        set => SetValue(VideoEntryProperty, value);
    }
    #endregion

    #region State Bindings

    [BindingProp(BindingMode.TwoWay)]
    public string Context
    {
        get => (string)GetValue(ContextProperty);
        set => SetValue(ContextProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public bool IsVideoTitleAndVideoPublishedVisible
    {
        get => (bool)GetValue(IsVideoTitleAndVideoPublishedVisibleProperty);
        set => SetValue(IsVideoTitleAndVideoPublishedVisibleProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public ILanviTixLogger Logger
    {
        get => (ILanviTixLogger)GetValue(LoggerProperty);
        set => SetValue(LoggerProperty, value);
    }

    [BindingProp(BindingMode.TwoWay)]
    public string UserAgent
    {
        get => (string)GetValue(UserAgentProperty);
        set => SetValue(UserAgentProperty, value);
    }
    #endregion


    #region Public Methods

    /// <summary>
    /// Because the method is async void, callers cannot await it or observe its exceptions, so any
    /// exception is caught and logged here.
    /// </summary>
    public async void ExecuteGeneralPlay()
    {
        try
        {
            await this.ViewModel.ExecuteGeneralPlayAsync();
        }
        catch (Exception ex)
        {
            // With a debugger attached, execution pauses at the failure before the exception is
            // logged.
            if (Debugger.IsAttached)
                Debugger.Break();

            this.Logger.LogException(ex);
        }
    }
    #endregion

    #region Public DPs

    public static readonly DependencyProperty VideoEntryProperty = DependencyProperty.Register(nameof(VideoEntry), typeof(IVideoEntry), typeof(WebVideoPlayer), new PropertyMetadata(null));

    public static readonly DependencyProperty ContextProperty = DependencyProperty.Register(
        "Context", typeof(string), typeof(WebVideoPlayer), new PropertyMetadata(null));

    /// <summary>
    /// Should the thumbnail's video title and published text be visible
    /// </summary>
    public static readonly DependencyProperty IsVideoTitleAndVideoPublishedVisibleProperty = DependencyProperty.Register(
        "IsVideoTitleAndVideoPublishedVisible", typeof(bool), typeof(WebVideoPlayer), new PropertyMetadata(true));

    /// <summary>
    /// The null default means the catch block in ExecuteGeneralPlay depends on a logger being
    /// supplied.
    /// </summary>
    public static readonly DependencyProperty LoggerProperty = DependencyProperty.Register(
        "Logger", typeof(ILanviTixLogger), typeof(WebVideoPlayer), new PropertyMetadata(null));

    public static readonly DependencyProperty UserAgentProperty = DependencyProperty.Register(nameof(UserAgent), typeof(string), typeof(WebVideoPlayer), new PropertyMetadata(null));
    #endregion
    /// <summary>
    /// The control itself is passed as the command parameter, not the new entry e. A null command
    /// is skipped.
    /// </summary>
    private void Vm_VideoEntryChanged(object sender, IVideoEntry e)
    {
        VideoEntryChangedCommand?.Execute(this);
    }

    public MediaPlayerInfo GetMediaPlayerInfo()
    {
        return null;
    }

    public void SetByMediaPlayerInfo(MediaPlayerInfo mediaPlayerInfo)
    {
    }
}
