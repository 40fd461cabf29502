/*
 * Shows the current top message as a banner and positions it over a focus target. The constructor
 * subscribes to the message manager's readiness event and loads the banner info right away.
 * Loading new banner info, or dismissing the top message, raises change notifications for the
 * derived visibility, style and focus properties and then recalculates the layout. The layout is
 * also recalculated when the focus rectangle, the banner size or the canvas size changes. Each
 * recalculation places the banner and its pointer, then raises MessageBannerChanged.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Converters;
using LanviTix.WinUI.Core.Enums.Messaging.Models.V3;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using LanviTix.WinUI.Services.Messaging;
using LanviTix.WinUI.Services.Messaging.Models.V3;
using ReactiveUI;
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels.MessageBanner
{
    public partial class MessageBannerVM : LanviTixViewModel
    {
        private AcmeMessageBannerInfo bannerInfo;
        /// <summary>
        /// Width of the pointer element. Half of it is subtracted so that the pointer's centre, not
        /// its left edge, lines up with the target's centre.
        /// </summary>
        public double PointerWidth { get; } = 22;

        public MessageBannerVM(IMessageManager messageManager, ILanviTixLogger logger, MessageLayerBannerVM layerBanner, MessageStandardBannerVM standardBanner)
        {

            this.Logger = logger;
            this.LayerBanner = layerBanner;
            this.StandardBanner = standardBanner;

            this.MessageManager = messageManager;
            // The handler is attached before the first check, so a manager that becomes ready
            // later still triggers a load. The check that follows covers a container that is
            // already available.
            this.MessageManager.IsReadyEvent += MessageManager_IsReadyEvent;
            CheckCurrentAcmeMessageLogicContainerV3();
            RecalculateMessageBannerLayout();
        }

        public ILanviTixLogger Logger { get; }
        public MessageLayerBannerVM LayerBanner { get; }
        public MessageStandardBannerVM StandardBanner { get; }
        /// <summary>
        /// Gives none when there is no top message, no V3 message or no focus value.
        /// </summary>
        public AcmeFocusType FocusType => BannerInfo?.Top?.AcmeMessageV3?.Focus ?? AcmeFocusType.none;
        public Rect? FocusTargetRect { get; private set; }

        /// <summary>
        /// A null rectangle is stored, but the positioning step then skips, so the last banner and
        /// pointer positions stay in place. The change event still fires.
        /// </summary>
        public void FocusTargetMoved(Rect? focusTargetRect)
        {
            FocusTargetRect = focusTargetRect;
            RecalculateMessageBannerLayout();
        }

        private void RecalculateMessageBannerLayout()
        {
            // Positions are updated before the event is raised, so handlers read the new values.
            TryToFocuseTheBanner();
            MessageBannerChanged?.Invoke(this, EventArgs.Empty);
        }

        private void TryToFocuseTheBanner()
        {
            // Positioning needs both a top message and a target rectangle. If either is missing,
            // the current positions are left untouched.
            if (BannerInfo?.Top is { } top)
            {
                if (FocusTargetRect is { } rectangle)
                {
                    // This must run before the pointer step, because the pointer margin is
                    // measured from the CanvasLeft set here.
                    FocuseMainBannerPart(rectangle);
                    FocuseBluePointerPart(rectangle);
                }
            }
        }

        private void FocuseBluePointerPart(Rect rectangle)
        {
            var middleX = rectangle.Left + rectangle.Width / 2;
            // Example: a target with Left 100 and Width 40 has middleX 120. With CanvasLeft 50,
            // the margin is 120 - 50 - 11 = 59.
            var pointerMarginLeft = middleX - CanvasLeft - PointerWidth / 2;
            var pointerMargin = new Thickness(pointerMarginLeft, 0, 0, 0);
            PointerMargin = pointerMargin;
        }

        private void FocuseMainBannerPart(Rect rectangle)
        {
            // The largest left offset that still keeps the banner's right edge inside the canvas.
            var maxWith = CurrentMessageBannerCanvasSize.Width - CurrentMessageBannerSize.Width;
            var middleX = rectangle.Left + rectangle.Width / 2;
            // Centres the banner on the target and clamps it to a 5-unit inset on each side.
            // Example: canvas 800 and banner 300 give maxWith 500. For middleX 120, the value is
            // 120 - 150 = -30, which is raised to 5. For middleX 700, the value is 550, which is
            // capped at 495. If the banner is wider than the canvas minus 10, Min wins, and the
            // result can be below 5 or negative.
            var left = Math.Min(Math.Max(5, middleX - (CurrentMessageBannerSize.Width / 2)), maxWith - 5);
            CanvasLeft = left;
            // The banner's bottom edge sits on the target's top edge. This goes negative when the
            // target is closer to the top than the banner's height.
            CanvasTop = rectangle.Top - CurrentMessageBannerSize.Height;
        }

        private void MessageManager_IsReadyEvent(object sender, EventArgs e)
        {
            // The event is handled even when the manager is not ready, but banner info is only
            // loaded once IsReady is true.
            if (this.MessageManager.IsReady)
            {
                CheckCurrentAcmeMessageLogicContainerV3();
            }
        }

        private void CheckCurrentAcmeMessageLogicContainerV3()
        {
            // BannerInfo is only replaced when the container has banner info. Otherwise the
            // previous value, possibly null, is kept.
            if (MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo is not null)
            {
                this.BannerInfo = MessageManager.CurrentAcmeMessageLogicContainerV3?.BannerInfo;
                this.BannerInfo?.DismissTopEvent += MessageBannerVM_MarkTopEvent;
            }
            // The notifications are raised whether or not BannerInfo changed, since every derived
            // property reads BannerInfo.Top.
            this.RaisePropertyChanged(nameof(PointerVisibility));
            this.RaisePropertyChanged(nameof(MessageBannerVisibility));
            this.RaisePropertyChanged(nameof(MessageLayerBannerHostVisibility));
            this.RaisePropertyChanged(nameof(MessageStandardBannerHostVisibility));
            this.RaisePropertyChanged(nameof(MessageBannerStyleBackground));
            this.RaisePropertyChanged(nameof(MessageBannerStyleForeground));
            this.RaisePropertyChanged(nameof(FocusType));
            RecalculateMessageBannerLayout();
        }

        /// <summary>
        /// Dismissing the top message can change which message is on top, so the same set of
        /// derived properties is refreshed and the layout is redone.
        /// </summary>
        private void MessageBannerVM_MarkTopEvent(object sender, EventArgs e)
        {
            this.RaisePropertyChanged(nameof(MessageBannerVisibility));
            this.RaisePropertyChanged(nameof(PointerVisibility));
            this.RaisePropertyChanged(nameof(MessageLayerBannerHostVisibility));
            this.RaisePropertyChanged(nameof(MessageStandardBannerHostVisibility));
            this.RaisePropertyChanged(nameof(MessageBannerStyleBackground));
            this.RaisePropertyChanged(nameof(MessageBannerStyleForeground));
            this.RaisePropertyChanged(nameof(FocusType));
            RecalculateMessageBannerLayout();
        }


        public IMessageManager MessageManager { get; }

        public Visibility MessageBannerVisibility
           => (BannerInfo?.Top == null) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Visible only for the layer_banner presentation. The standard host below checks banner,
        /// so at most one host is visible. Both are collapsed for any other presentation or when
        /// there is no message.
        /// </summary>
        public Visibility MessageLayerBannerHostVisibility
                      => (BannerInfo?.Top?.AcmeMessageV3?.Presentation is { } presentation && presentation == Core.Enums.Messaging.Models.V3.AcmePresentationV3Type.layer_banner) ? Visibility.Visible : Visibility.Collapsed;

        public Visibility MessageStandardBannerHostVisibility
              => (BannerInfo?.Top?.AcmeMessageV3?.Presentation is { } presentation && presentation == Core.Enums.Messaging.Models.V3.AcmePresentationV3Type.banner) ? Visibility.Visible : Visibility.Collapsed;

        public AcmeMessageBannerInfo BannerInfo
        {
            get => bannerInfo;
            // ReactiveUI raises the change notification only when the new reference differs from
            // the old one.
            private set => this.RaiseAndSetIfChanged(ref bannerInfo, value);
        }

        // ----------------------------- MessageCommands -----------------------------


        [RelayCommand]
        public async Task DismissTopMessageBannerAsync()
        {
            // Does nothing when BannerInfo is null. Nothing is awaited, so the body runs
            // synchronously.
            BannerInfo?.DismissTop();
        }


        // ----------------------------- Properties -----------------------------
        private double canvasLeft;
        public double CanvasLeft
        {
            get => canvasLeft;
            set => this.RaiseAndSetIfChanged(ref canvasLeft, value);
        }

        private double canvasTop;
        public double CanvasTop
        {
            get => canvasTop;
            set => this.RaiseAndSetIfChanged(ref canvasTop, value);
        }

        private Size currentMessageBannerSize;
        public Size CurrentMessageBannerSize
        {
            get => currentMessageBannerSize;
            set
            {
                // Equal sizes return early, so repeated size reports cause no notifications and no
                // layout pass.
                if (Equals(currentMessageBannerSize, value))
                    return;

                this.RaisePropertyChanging(nameof(CurrentMessageBannerSize));
                currentMessageBannerSize = value;
                // The layout is recalculated between the changing and changed notifications, so
                // CanvasLeft, CanvasTop and PointerMargin are already updated when the size's
                // changed notification arrives.
                OnCurrentMessageBannerSizeChanged(value);
                this.RaisePropertyChanged(nameof(CurrentMessageBannerSize));
            }
        }
        private Size currentMessageBannerCanvasSize;
        public Size CurrentMessageBannerCanvasSize
        {
            get => currentMessageBannerCanvasSize;
            set
            {
                if (Equals(currentMessageBannerCanvasSize, value))
                    return;

                this.RaisePropertyChanging(nameof(CurrentMessageBannerCanvasSize));
                currentMessageBannerCanvasSize = value;
                OnCurrentMessageBannerCanvasSizeChanged(value);
                this.RaisePropertyChanged(nameof(CurrentMessageBannerCanvasSize));
            }
        }


        public Visibility PointerVisibility
        {
            get
            {
                // Follows the same rule as FocusType: the pointer is hidden whenever the focus is
                // missing or none.
                if (BannerInfo?.Top?.AcmeMessageV3?.Focus is null || BannerInfo?.Top?.AcmeMessageV3?.Focus == Core.Enums.Messaging.Models.V3.AcmeFocusType.none)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        private Thickness pointerMargin;
        public Thickness PointerMargin
        {
            get => pointerMargin;
            set => this.RaiseAndSetIfChanged(ref pointerMargin, value);
        }


        private void OnCurrentMessageBannerSizeChanged(Size value)
        {
            RecalculateMessageBannerLayout();
        }
        private void OnCurrentMessageBannerCanvasSizeChanged(Size value)
        {
            RecalculateMessageBannerLayout();
        }
        /// <summary>
        /// Raised after every layout recalculation, even when no position changed or positioning
        /// was skipped.
        /// </summary>
        public event EventHandler MessageBannerChanged;

        /// <summary>
        /// Background and foreground both come from the same mapped style. Only the target element
        /// passed to the converter differs.
        /// </summary>
        public Microsoft.UI.Xaml.Media.Brush MessageBannerStyleBackground
           => BannerStyleToColorConverter.BannerBrushForStyleTarget(MessageBannerStyle, BannerStyleToColorConverter.TargetElementType.Background);

        public Microsoft.UI.Xaml.Media.Brush MessageBannerStyleForeground
            => BannerStyleToColorConverter.BannerBrushForStyleTarget(MessageBannerStyle, BannerStyleToColorConverter.TargetElementType.Text);


        /// <summary>
        /// Maps the top message's V3 style to the banner style enum that the colour converter
        /// accepts.
        /// </summary>
        private Acme.Core.Messaging.BannerStyleType MessageBannerStyle
        {
            get
            {
                // Any unlisted style, or no message at all, falls back to Plain.
                return (BannerInfo?.Top?.AcmeMessageV3?.Style) switch
                {
                    Core.Enums.Messaging.Models.V3.AcmeStyleType.info => Acme.Core.Messaging.BannerStyleType.Info,
                    Core.Enums.Messaging.Models.V3.AcmeStyleType.warning => Acme.Core.Messaging.BannerStyleType.Warning,
                    Core.Enums.Messaging.Models.V3.AcmeStyleType.danger => Acme.Core.Messaging.BannerStyleType.Danger,
                    Core.Enums.Messaging.Models.V3.AcmeStyleType.inverse => Acme.Core.Messaging.BannerStyleType.Inverse,
                    Core.Enums.Messaging.Models.V3.AcmeStyleType.promo => Acme.Core.Messaging.BannerStyleType.Promo,
                    _ => Acme.Core.Messaging.BannerStyleType.Plain
                };
            }
        }

    }

}
