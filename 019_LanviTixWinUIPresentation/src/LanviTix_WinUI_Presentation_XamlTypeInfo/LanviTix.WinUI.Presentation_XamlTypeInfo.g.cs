#pragma warning disable 1591

namespace LanviTix.WinUI.Presentation.LanviTix_WinUI_Presentation_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private void StaticInitializer_547_IPushToastNotificationManagerGeneral()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Interfaces.ToastPush.IPushToastNotificationManagerGeneral).TypeHandle);
        }

        private void StaticInitializer_548_PushNotificationSectionVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.PushNotificationSectionVM).TypeHandle);
        }

        private void StaticInitializer_549_PushNotification()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.PushNotification.PushNotification).TypeHandle);
        }

        private void StaticInitializer_550_PushNotificationPopupVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.PushNotificationPopupVM).TypeHandle);
        }

        private void StaticInitializer_551_SinglePhotoViewer()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.SinglePhotoViewer).TypeHandle);
        }

        private void StaticInitializer_552_SinglePhotoViewerVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Controls.SinglePhotoViewerVM).TypeHandle);
        }

        private void StaticInitializer_553_IPictureInfo()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Interfaces.IPictureInfo).TypeHandle);
        }

        private void StaticInitializer_554_ValidatedField()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Resources.Controls.ValidatedField).TypeHandle);
        }

        private void StaticInitializer_555_ScrollView()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollView).TypeHandle);
        }

        private void StaticInitializer_556_ScrollingScrollMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode).TypeHandle);
        }

        private void StaticInitializer_557_ScrollingScrollBarVisibility()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility).TypeHandle);
        }

        private void StaticInitializer_558_ScrollingZoomMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode).TypeHandle);
        }

        private void StaticInitializer_559_ScrollingContentOrientation()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation).TypeHandle);
        }

        private void StaticInitializer_560_CompositionPropertySet()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionPropertySet).TypeHandle);
        }

        private void StaticInitializer_561_CompositionObject()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionObject).TypeHandle);
        }

        private void StaticInitializer_562_ScrollingChainMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingChainMode).TypeHandle);
        }

        private void StaticInitializer_563_ScrollingRailMode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingRailMode).TypeHandle);
        }

        private void StaticInitializer_564_ScrollingInputKinds()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds).TypeHandle);
        }

        private void StaticInitializer_565_ScrollPresenter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter).TypeHandle);
        }

        private void StaticInitializer_566_ScrollingInteractionState()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState).TypeHandle);
        }

        private void StaticInitializer_568_CategoryVideoList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.CategoryVideoList).TypeHandle);
        }

        private void StaticInitializer_569_CategoryVideoListInfo()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Models.Video.CategoryVideoListInfo).TypeHandle);
        }

        private void StaticInitializer_570_CategoryVideoListVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.CategoryVideoListVM).TypeHandle);
        }

        private void StaticInitializer_571_VideoPlayerErrorMessage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.VideoPlayerErrorMessage).TypeHandle);
        }

        private void StaticInitializer_572_AdaptiveMSController()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.AdaptiveMSController).TypeHandle);
        }

        private void StaticInitializer_573_VideoPlayerErrorMessageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.VideoPlayerErrorMessageVM).TypeHandle);
        }

        private void StaticInitializer_574_FullscreenVideoPlayer()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.FullscreenVideoPlayer).TypeHandle);
        }

        private void StaticInitializer_575_FullscreenVideoPlayerVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.FullscreenVideoPlayerVM).TypeHandle);
        }

        private void StaticInitializer_576_LiveVideoChatProvisionBladeSection()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionBladeSection).TypeHandle);
        }

        private void StaticInitializer_577_LiveVideoChatProvisionBladeSectionVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.LiveVideoChatProvisionBladeSectionVM).TypeHandle);
        }

        private void StaticInitializer_578_LiveVideoChatProvision()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvision).TypeHandle);
        }

        private void StaticInitializer_579_LiveVideoChatProvisionAuthenticationPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionAuthenticationPage).TypeHandle);
        }

        private void StaticInitializer_580_LiveVideoChatProvisionAuthenticationPageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionAuthenticationPageVM).TypeHandle);
        }

        private void StaticInitializer_581_LiveVideoChatProvisionBasePageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionBasePageVM).TypeHandle);
        }

        private void StaticInitializer_582_LiveVideoChatProvisionExceptionPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionExceptionPage).TypeHandle);
        }

        private void StaticInitializer_583_LiveVideoChatProvisionExceptionPageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionExceptionPageVM).TypeHandle);
        }

        private void StaticInitializer_584_LiveVideoChatProvisionLoadingPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionLoadingPage).TypeHandle);
        }

        private void StaticInitializer_585_LiveVideoChatProvisionLoadingPageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionLoadingPageVM).TypeHandle);
        }

        private void StaticInitializer_586_LiveVideoChatProvisionRegStep1Page()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionRegStep1Page).TypeHandle);
        }

        private void StaticInitializer_587_LiveVideoChatProvisionRegStep1PageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionRegStep1PageVM).TypeHandle);
        }

        private void StaticInitializer_588_LiveVideoChatProvisionRegStep2Page()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.LiveVideoChatProvisionRegStep2Page).TypeHandle);
        }

        private void StaticInitializer_589_LiveVideoChatProvisionRegStep2PageVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.Video.PlayerChatContainer.Pages.LiveVideoChatProvisionRegStep2PageVM).TypeHandle);
        }

        private void StaticInitializer_590_LiveVideoChat()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Chat.WinUI.Controls.LiveVideoChat).TypeHandle);
        }

        private void StaticInitializer_591_Func()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Func<global::System.Threading.Tasks.Task<string>>).TypeHandle);
        }

        private void StaticInitializer_592_IChatRoomManagerProvider()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Chat.WinUI.Services.IChatRoomManagerProvider).TypeHandle);
        }

        private void StaticInitializer_593_LiveVideoChatVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Chat.WinUI.ViewModels.Controls.LiveVideoChatVM).TypeHandle);
        }

        private void StaticInitializer_594_InfoBar()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBar).TypeHandle);
        }

        private void StaticInitializer_595_InfoBarSeverity()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarSeverity).TypeHandle);
        }

        private void StaticInitializer_596_InfoBarTemplateSettings()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.InfoBarTemplateSettings).TypeHandle);
        }

        private void StaticInitializer_597_WebVideoPlayer()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Video.WebVideoPlayer).TypeHandle);
        }

        private void StaticInitializer_598_VideoPortal()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.VideoPortal).TypeHandle);
        }

        private void StaticInitializer_599_VideoPortalVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.VideoPortalVM).TypeHandle);
        }

        private void StaticInitializer_600_XamlControlsResources()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle);
        }

        private void StaticInitializer_602_BoolToVisibilityConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Converters.BoolToVisibilityConverter).TypeHandle);
        }

        private void StaticInitializer_603_BoolToObjectConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Converters.BoolToObjectConverter).TypeHandle);
        }

        private void StaticInitializer_604_BoolNegationConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Converters.BoolNegationConverter).TypeHandle);
        }

        private void StaticInitializer_605_VisibilityNegationConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.VisibilityNegationConverter).TypeHandle);
        }

        private void StaticInitializer_606_NullableDoubleToDoubleConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.NullableDoubleToDoubleConverter).TypeHandle);
        }

        private void StaticInitializer_607_NullVisibilityConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.NullVisibilityConverter).TypeHandle);
        }

        private void StaticInitializer_608_BoolToBrushConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.BoolToBrushConverter).TypeHandle);
        }

        private void StaticInitializer_609_BannerStyleToColorConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.BannerStyleToColorConverter).TypeHandle);
        }

        private void StaticInitializer_610_BoolToObjectConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.BoolToObjectConverter).TypeHandle);
        }

        private void StaticInitializer_611_BoolToCommandBarLabelPositionConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.BoolToCommandBarLabelPositionConverter).TypeHandle);
        }

        private void StaticInitializer_612_DegreesToCompassRoseConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.DegreesToCompassRoseConverter).TypeHandle);
        }

        private void StaticInitializer_613_DoubleToFloatConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.DoubleToFloatConverter).TypeHandle);
        }

        private void StaticInitializer_614_FiveDayDetailTypeToVisibilityConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.Forecast.FiveDayDetailTypeToVisibilityConverter).TypeHandle);
        }

        private void StaticInitializer_615_HexToBrushConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.HexToBrushConverter).TypeHandle);
        }

        private void StaticInitializer_616_HourlyTimeFormatter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.Forecast.HourlyTimeFormatter).TypeHandle);
        }

        private void StaticInitializer_617_OpacityValueConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.OpacityValueConverter).TypeHandle);
        }

        private void StaticInitializer_618_OverlayTypeGraphicConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.OverlayTypeGraphicConverter).TypeHandle);
        }

        private void StaticInitializer_619_RefreshIntervalConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.RefreshIntervalConverter).TypeHandle);
        }

        private void StaticInitializer_620_RoundToIntConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.RoundToIntConverter).TypeHandle);
        }

        private void StaticInitializer_621_SecondaryColumnWidthConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Converters.SecondaryColumnWidthConverter).TypeHandle);
        }

        private void StaticInitializer_622_OpacityValueConverterParameter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.OpacityValueConverterParameter).TypeHandle);
        }

        private void StaticInitializer_623_TemperatureColorConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.TemperatureColorConverter).TypeHandle);
        }

        private void StaticInitializer_624_TextLengthFontSizeDeciderConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.TextLengthFontSizeDeciderConverter).TypeHandle);
        }

        private void StaticInitializer_625_VisibilityToBoolConverter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Converters.VisibilityToBoolConverter).TypeHandle);
        }

        private void StaticInitializer_626_WabakDateTimeLabelFormatter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.WabakDateTimeLabelFormatter).TypeHandle);
        }

        private void StaticInitializer_627_WabakTimeLabelFormatter()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Core.Converters.WabakTimeLabelFormatter).TypeHandle);
        }

        private void StaticInitializer_628_StormCenterLabel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.UIElements.StormCenterLabel).TypeHandle);
        }

        private void StaticInitializer_629_ConnectionWarning()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.Controls.ConnectionWarning).TypeHandle);
        }

        private void StaticInitializer_630_StackedNotificationsBehavior()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Behaviors.StackedNotificationsBehavior).TypeHandle);
        }

        private void StaticInitializer_631_BehaviorBase()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.WinUI.Behaviors.BehaviorBase<global::Microsoft.UI.Xaml.Controls.InfoBar>).TypeHandle);
        }

        private void StaticInitializer_632_Behavior()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.InfoBar>).TypeHandle);
        }

        private void StaticInitializer_633_PanelResizeHandle()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Controls.Blade.PanelResizeHandle).TypeHandle);
        }

        private void StaticInitializer_634_MainPage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.MainPage).TypeHandle);
        }

        private void StaticInitializer_636_MainWindow()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.MainWindow).TypeHandle);
        }

        private void StaticInitializer_638_MainWindowVM()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.ViewModels.MainWindowVM).TypeHandle);
        }

        private void StaticInitializer_639_BannerNotification()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.Notifications.BannerNotification).TypeHandle);
        }

        private void StaticInitializer_640_AcmeMessage()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Services.Messaging.AcmeMessage).TypeHandle);
        }

        private void StaticInitializer_641_InvestmentPopoverView()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.Notifications.InvestmentPopoverView).TypeHandle);
        }

        private void StaticInitializer_642_QuickSplash()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.QuickSplash).TypeHandle);
        }

        private void StaticInitializer_643_SplashScreen()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LanviTix.WinUI.Presentation.Views.SplashScreen).TypeHandle);
        }

        private void StaticInitializer_645_TreeViewNode()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode).TypeHandle);
        }

        private void StaticInitializer_646_IList()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>).TypeHandle);
        }

        private void VectorAdd_101_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> vector = (global::System.Collections.Generic.ICollection<object>)instance;
            object vectorItem = (object)item;
            vector.Add(vectorItem);
        }

        private void VectorAdd_158_BehaviorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject> vector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            global::Microsoft.UI.Xaml.DependencyObject vectorItem = (global::Microsoft.UI.Xaml.DependencyObject)item;
            vector.Add(vectorItem);
        }

        private void VectorAdd_163_ActionCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject> vector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.DependencyObject>)instance;
            global::Microsoft.UI.Xaml.DependencyObject vectorItem = (global::Microsoft.UI.Xaml.DependencyObject)item;
            vector.Add(vectorItem);
        }

        private void VectorAdd_314_ICollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo> vector = (global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>)instance;
            global::System.TimeZoneInfo vectorItem = (global::System.TimeZoneInfo)item;
            vector.Add(vectorItem);
        }

        private void VectorAdd_315_ReadOnlyCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo> vector = (global::System.Collections.Generic.ICollection<global::System.TimeZoneInfo>)instance;
            global::System.TimeZoneInfo vectorItem = (global::System.TimeZoneInfo)item;
            vector.Add(vectorItem);
        }

        private void VectorAdd_490_IObservableVector(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop> vector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop>)instance;
            global::Microsoft.UI.Xaml.Media.GradientStop vectorItem = (global::Microsoft.UI.Xaml.Media.GradientStop)item;
            vector.Add(vectorItem);
        }

        private void MapAdd_600_XamlControlsResources(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> map = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            object mapKey = (object)key;
            object mapItem = (object)item;
            map.Add(mapKey, mapItem);
        }

        private void VectorAdd_646_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> vector = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode vectorItem = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            vector.Add(vectorItem);
        }
    }
}

#pragma warning restore 1591
