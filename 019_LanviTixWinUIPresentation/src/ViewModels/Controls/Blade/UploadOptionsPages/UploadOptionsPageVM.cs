/*
 * Holds the base state shared by the upload flow pages: the frame container passed up to
 * BladePageVM, plus the photo share service and manager given to the constructor. Each property
 * raises a change notification when it is replaced, and derived pages such as the top images page
 * react to these notifications.
 */
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using ReactiveUI;
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public abstract partial class UploadOptionsPageVM : BladePageVM
{
    protected UploadOptionsPageVM(IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager) : base(frameContainer) 
    {
       PhotoShareService = photoShareService;
       PhotoShareManager = photoShareManager;
    }

    #region Properties

    private IPhotoShareService photoShareService;
    public IPhotoShareService PhotoShareService
    {
        get => photoShareService;
        set => this.RaiseAndSetIfChanged(ref photoShareService, value);
    }

    private IPhotoShareManager photoShareManager;
    public IPhotoShareManager PhotoShareManager
    {
        get => photoShareManager;
        set => this.RaiseAndSetIfChanged(ref photoShareManager, value);
    }

    /// <summary>
    /// The constructor does not set this, so it stays null until it is assigned.
    /// </summary>
    private ISinglePhotoViewer? singlePhotoViewer;
    public ISinglePhotoViewer? SinglePhotoViewer
    {
        get => singlePhotoViewer;
        set => this.RaiseAndSetIfChanged(ref singlePhotoViewer, value);
    }

    #endregion
}
