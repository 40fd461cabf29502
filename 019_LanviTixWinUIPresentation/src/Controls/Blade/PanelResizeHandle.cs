/*
 * A narrow vertical grip that turns a pointer drag into resize events for a surrounding panel. A
 * press that captures the pointer starts the drag and raises ResizeStarted. Each move is then
 * forwarded through Resizing, and a release or a loss of capture ends the drag with
 * ResizeCompleted. The private _dragging flag is the only state the handlers share.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.Controls.Blade
{
    public sealed class PanelResizeHandle : UserControl
    {
        /// <summary>
        /// This is true only between a successful pointer capture and the end of that drag, and
        /// moves or releases outside that window are ignored.
        /// </summary>
        private bool _dragging;

        public const double GripWidthPixels = 8;

        public PanelResizeHandle()
        {
            Width = GripWidthPixels;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
        
            IsTabStop = false;

            // A transparent background, rather than none, keeps the whole grip hit-testable so
            // that pointer events reach it.
            Content = new Border
            {
                Background = new SolidColorBrush(Colors.Transparent)
            };

            ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);

            AutomationProperties.SetAutomationId(this, "Blade.ResizeHandle");
            AutomationProperties.SetName(this, "Resize panel");

            PointerPressed += PanelResizeHandle_PointerPressed;
            PointerMoved += PanelResizeHandle_PointerMoved;
            PointerReleased += PanelResizeHandle_PointerReleased;
            PointerCaptureLost += PanelResizeHandle_PointerCaptureLost;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new PanelResizeHandleAutomationPeer(this);
        }

        public event EventHandler ResizeStarted;
        /// <summary>
        /// The original pointer arguments are passed on so that subscribers can read the pointer
        /// position themselves, because the handle computes no width.
        /// </summary>
        public event EventHandler<PointerRoutedEventArgs> Resizing;
        public event EventHandler ResizeCompleted;

        private void PanelResizeHandle_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // The drag starts only if capture succeeds, so later moves keep arriving here even
            // after the pointer leaves the 8-pixel grip.
            if (CapturePointer(e.Pointer))
            {
                _dragging = true;

                ResizeStarted?.Invoke(this, EventArgs.Empty);

                e.Handled = true;
            }
        }

        private void PanelResizeHandle_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            if (_dragging)
            {
                Resizing?.Invoke(this, e);

                e.Handled = true;
            }
        }

        private void PanelResizeHandle_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (_dragging)
            {
                ReleasePointerCapture(e.Pointer);

                EndDrag();

                e.Handled = true;
            }
        }

        private void PanelResizeHandle_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            // Capture can also end without a release, so the drag is finished here as well.
            EndDrag();
        }

        /// <summary>
        /// The release path and the capture-lost path can both reach this method for one drag, and
        /// the flag check makes ResizeCompleted fire only once per drag.
        /// </summary>
        private void EndDrag()
        {
            if (_dragging)
            {
                _dragging = false;

                ResizeCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reports the grip to accessibility tools as a Thumb control with the class name
        /// PanelResizeHandle.
        /// </summary>
        private sealed class PanelResizeHandleAutomationPeer : FrameworkElementAutomationPeer
        {
            public PanelResizeHandleAutomationPeer(PanelResizeHandle owner)
                : base(owner)
            {
            }

            protected override string GetClassNameCore()
            {
                return nameof(PanelResizeHandle);
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Thumb;
            }
        }
    }
}
