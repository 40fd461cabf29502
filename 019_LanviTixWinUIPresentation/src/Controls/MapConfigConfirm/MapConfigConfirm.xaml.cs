/*
 * Shows a confirmation panel driven by a MapConfigConfirmFlow set through the Flow dependency
 * property. Setting Flow moves the StepChanged subscription from the old flow to the new one and
 * then renders, and each StepChanged renders again. Render clears the step host and, while the
 * flow is active, fills in the title and button captions and builds the step content in code:
 * either a list of layer names or a map type preview with its name. The Apply and Decline buttons
 * and taps on the outside area hand the user's choice back to the flow through Accept and Decline.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Presentation.ViewModels.MapConfigConfirm;
using System;

namespace LanviTix.WinUI.Presentation.Controls.MapConfigConfirm
{
    public sealed partial class MapConfigConfirm : UserControl
    {
        // Preview height for the map type image.
        private const double MapTypePreviewHeight = 160;

        // Corner radius applied to the map type preview when the app resources
        // don't provide one.
        private const double DefaultPreviewCornerRadius = 4;

        public static readonly DependencyProperty FlowProperty =
            DependencyProperty.Register(
                nameof(Flow),
                typeof(MapConfigConfirmFlow),
                typeof(MapConfigConfirm),
                new PropertyMetadata(null, FlowPropertyChangedCallback));

        public MapConfigConfirm()
        {
            InitializeComponent();
        }

        public MapConfigConfirmFlow Flow
        {
            get => (MapConfigConfirmFlow)GetValue(FlowProperty);
            set => SetValue(FlowProperty, value);
        }

        private static void FlowPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MapConfigConfirm self)
            {
                return;
            }

            // Detaching the old flow keeps a replaced flow from re-rendering this control when its
            // step changes later.
            if (e.OldValue is MapConfigConfirmFlow oldFlow)
            {
                oldFlow.StepChanged -= self.Flow_StepChanged;
            }

            if (e.NewValue is MapConfigConfirmFlow newFlow)
            {
                newFlow.StepChanged += self.Flow_StepChanged;
            }

            self.Render();
        }

        private void Flow_StepChanged(object sender, EventArgs e)
        {
            Render();
        }

        private void Render()
        {
            // Clearing comes before the active check, so a null or inactive flow leaves the host
            // empty while the title and button text keep their last values.
            StepContentHost.Children.Clear();

            var flow = Flow;
            if (flow is null || !flow.IsActive)
            {
                return;
            }

            TitleTextBlock.Text = flow.Title;
            // The apply caption is read from the flow type itself, while the decline caption comes
            // from each flow instance.
            ApplyButton.Content = MapConfigConfirmFlow.ApplyText;
            DeclineButton.Content = flow.DeclineText;

            var content = BuildContentFor(flow);
            if (content is not null)
            {
                StepContentHost.Children.Add(content);
            }
        }

        private UIElement? BuildContentFor(MapConfigConfirmFlow flow)
        {
            // Steps other than Layers and MapType give null, and the host then stays empty.
            return flow.CurrentStep switch
            {
                MapConfigConfirmStep.Layers => BuildLayersContent(flow),
                MapConfigConfirmStep.MapType => BuildMapTypeContent(flow),
                _ => null,
            };
        }

        private UIElement BuildLayersContent(MapConfigConfirmFlow flow)
        {
            var stack = new StackPanel
            {
                Spacing = 8,
            };

            // The style is looked up once per render; when none is found, the rows keep the
            // default TextBlock look.
            var bodyStyle = ResourceHelper.GetResource<Style>(this, "LanviTixHeadlinesTextBlockStyle");

            foreach (var name in flow.LayerNames)
            {
                var row = new TextBlock
                {
                    Text = name,
                    TextWrapping = TextWrapping.WrapWholeWords,
                };
                if (bodyStyle is not null)
                {
                    row.Style = bodyStyle;
                }
                stack.Children.Add(row);
            }

            return stack;
        }

        private UIElement BuildMapTypeContent(MapConfigConfirmFlow flow)
        {
            var stack = new StackPanel
            {
                Spacing = 12,
            };

            if (flow.MapTypePreview is { } preview)
            {
                var cornerRadius = ResourceHelper.GetResource<CornerRadius>(this, "CornerRadiusSmall");
                // A missing resource and an explicit zero radius both compare equal to default, so
                // either case ends up with a uniform radius of 4.
                if (cornerRadius == default)
                {
                    cornerRadius = new CornerRadius(DefaultPreviewCornerRadius);
                }

                // The Border gives the image a fixed height of 160, and UniformToFill crops the
                // picture to fill that height instead of leaving bars.
                stack.Children.Add(new Border
                {
                    Height = MapTypePreviewHeight,
                    CornerRadius = cornerRadius,
                    Child = new Image
                    {
                        Source = preview,
                        Stretch = Microsoft.UI.Xaml.Media.Stretch.UniformToFill,
                    },
                });
            }

            var label = new TextBlock
            {
                Text = flow.MapTypeName,
                HorizontalAlignment = HorizontalAlignment.Center,
                TextAlignment = TextAlignment.Center,
                TextWrapping = TextWrapping.WrapWholeWords,
            };
            var headlineStyle = ResourceHelper.GetResource<Style>(this, "LanviTixHeadlinesTextBlockStyle");
            if (headlineStyle is not null)
            {
                label.Style = headlineStyle;
            }
            stack.Children.Add(label);

            return stack;
        }

        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            Flow?.Accept();
        }

        private void DeclineButton_Click(object sender, RoutedEventArgs e)
        {
            Flow?.Decline();
        }

        private void OutsideArea_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // OriginalSource matches sender only when the tap lands on the outside area itself; a
            // tap on content inside it reaches this handler with a different source and does not
            // decline.
            if (e.OriginalSource == sender)
            {
                Flow?.Decline();
            }
        }
    }
}
