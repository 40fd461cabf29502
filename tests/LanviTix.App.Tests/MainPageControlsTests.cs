/*
 * Checks, through real view models, how a video push reaches the video portal. Either a push
 * page's Watch command or a direct GotoVideo call with the deep link "video/42" should select the
 * portal and flag the matching video as coming from a push notification. Both tests start the
 * portal first, so its gallery is loaded from the stubbed video service before the link is
 * followed.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.ViewModels;
using LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;
using Xunit;
using ITimer = LanviTix.WinUI.Core.Interfaces.Presentation.ITimer;

namespace LanviTix.App.Tests;

/// <summary>Rules of the main page's controls that run without a XAML thread, through the real view models.</summary>
public class MainPageControlsTests
{
    [Fact]
    public async Task Watch_on_a_video_push_opens_the_video_portal_and_marks_that_video()
    {
        // Its Id of 42 is what the deep link "video/42" has to match.
        var featured = new Featured { Id = 42 };
        var service = Stub<IVideoService>.With(("GetVideoInformationAsync", Task.FromResult(new VideoInformation { Gallery = new() { _Featured = featured } })));
        var portal = new VideoPortalVM(Stub<ILanviTixLogger>.Of(), Stub<IClientSettings>.Of(), service, DetailPagesTests.InlineUi(), null!,
            new StrongReferenceMessenger(), Stub<IExecuter>.With(("CreateTimer", Stub<ITimer>.Of())));
        // This is awaited before any navigation so the portal has already loaded the gallery that
        // the link is matched against.
        await portal.StartAsync();
        // The push popup hands its pages the portal as their video navigator (MainPage).
        var page = new VideoPNPageVM(Stub<ILanviTixLogger>.Of(), Stub<IStringResourceObtainer>.Of(), Stub<ITectonicSettings>.Of(),
            Stub<IFrameContainer>.Of(), new ToastPayloadBase { DeepLink = "video/42" }) { VideoNavigator = portal };

        // No command parameter is passed. The link comes from the payload's DeepLink, and the
        // result is visible only on the portal set as the page's VideoNavigator.
        page.GotoVideoCommand.Execute(null);

        Assert.True(portal.IsSelected);
        Assert.True(featured.IsFromPushNotification);
    }

    [Fact]
    public async Task Watch_on_a_video_push_marks_that_video_in_its_category_when_the_gallery_has_no_featured_video()
    {
        // This is the second entry of the category listing, after Id 41, so the test shows the
        // video is found by Id rather than by position.
        var pushed = new VideoEntry { Id = 42 };
        var service = Stub<IVideoService>.With(
            ("GetVideoInformationAsync", Task.FromResult(new VideoInformation { Gallery = new() { Categories = [new() { Id = 1 }] } })),
            ("GetCategoryVideosAsync", Task.FromResult(new VideosListing { Videos = [new VideoEntry { Id = 41 }, pushed] })));
        var portal = new VideoPortalVM(Stub<ILanviTixLogger>.Of(), Stub<IClientSettings>.Of(), service, DetailPagesTests.InlineUi(), null!,
            new StrongReferenceMessenger(), Stub<IExecuter>.With(("CreateTimer", Stub<ITimer>.Of())));
        await portal.StartAsync();

        // This calls the portal directly; here the gallery has no featured video, so the match has
        // to come from the category's videos.
        portal.GotoVideo("video/42");

        Assert.True(pushed.IsFromPushNotification);
    }
}
