/*
 * Draws a composition drop shadow behind the ShadowHost template part, shaped as a rounded
 * rectangle the size of the host. OnApplyTemplate builds the chain for each template: a black
 * rounded-rectangle shape is rendered into a visual surface, that surface masks a DropShadow, and
 * the shadow sits on a brushless SpriteVisual attached as the host's child visual. UpdateShadow
 * pushes the host size, corner radius and shadow properties into that chain, and it runs on
 * template apply, host resize, CornerRadius change and any shadow property change.
 */
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using System.Numerics;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace LanviTix.WinUI.Resources.Controls
{
    public sealed class FloatingSurface : ContentControl
    {
        /// <summary>
        /// All three shadow properties default to 0, so with nothing set the shadow has no blur, no
        /// offset and zero opacity.
        /// </summary>
        public static readonly DependencyProperty ShadowBlurRadiusProperty =
            DependencyProperty.Register(
                nameof(ShadowBlurRadius),
                typeof(double),
                typeof(FloatingSurface),
                new PropertyMetadata(
                    defaultValue: 0d,
                    OnShadowPropertyChanged));

        /// <summary>
        /// Only a vertical offset is exposed, and UpdateShadow keeps X and Z at 0.
        /// </summary>
        public static readonly DependencyProperty ShadowOffsetYProperty =
            DependencyProperty.Register(
                nameof(ShadowOffsetY),
                typeof(double),
                typeof(FloatingSurface),
                new PropertyMetadata(
                    defaultValue: 0d,
                    OnShadowPropertyChanged));

        public static readonly DependencyProperty ShadowOpacityProperty =
            DependencyProperty.Register(
                nameof(ShadowOpacity),
                typeof(double),
                typeof(FloatingSurface),
                new PropertyMetadata(
                    defaultValue: 0d,
                    OnShadowPropertyChanged));

        public double ShadowBlurRadius
        {
            get => (double)GetValue(ShadowBlurRadiusProperty);
            set => SetValue(ShadowBlurRadiusProperty, value);
        }

        public double ShadowOffsetY
        {
            get => (double)GetValue(ShadowOffsetYProperty);
            set => SetValue(ShadowOffsetYProperty, value);
        }

        public double ShadowOpacity
        {
            get => (double)GetValue(ShadowOpacityProperty);
            set => SetValue(ShadowOpacityProperty, value);
        }

        /// <summary>
        /// These stay null until a template with a ShadowHost part is applied.
        /// </summary>
        private FrameworkElement _shadowHost;
        private SpriteVisual _shadowVisual;
        private DropShadow _dropShadow;
        private ShapeVisual _maskShape;
        private CompositionRoundedRectangleGeometry _maskGeometry;
        private CompositionVisualSurface _maskSurface;

        public FloatingSurface()
        {
            // The default style with the ShadowHost part is in Themes/Generic.xaml.
            DefaultStyleKey = typeof(FloatingSurface);
            // CornerRadius comes from Control and has no callback here, so this registration is
            // what reshapes the mask when it changes.
            RegisterPropertyChangedCallback(
                CornerRadiusProperty,
                (_, _) => UpdateShadow());
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // On a reapplied template, the old host is unhooked and loses the shadow visual, so it
            // neither keeps the shadow nor keeps calling UpdateShadow.
            if (_shadowHost is not null)
            {
                _shadowHost.SizeChanged -= ShadowHost_SizeChanged;
                ElementCompositionPreview.SetElementChildVisual(
                    _shadowHost,
                    null);
            }

            _shadowHost =
                GetTemplateChild("ShadowHost") as FrameworkElement;

            // Without the part, every later UpdateShadow call returns early because _shadowHost is
            // null.
            if (_shadowHost is null)
                return;

            var compositor =
                ElementCompositionPreview
                    .GetElementVisual(_shadowHost)
                    .Compositor;

            _maskGeometry =
                compositor.CreateRoundedRectangleGeometry();

            var spriteShape =
                compositor.CreateSpriteShape(_maskGeometry);

            // A drop shadow mask works by alpha, so an opaque fill makes the shadow follow the
            // rounded rectangle exactly.
            spriteShape.FillBrush =
                compositor.CreateColorBrush(Microsoft.UI.Colors.Black);

            _maskShape = compositor.CreateShapeVisual();
            _maskShape.Shapes.Add(spriteShape);

            _maskSurface =
                compositor.CreateVisualSurface();

            _maskSurface.SourceVisual =
                _maskShape;

            _dropShadow = compositor.CreateDropShadow();
            _dropShadow.Color =
                Microsoft.UI.Colors.Black;

            _dropShadow.Mask =
                compositor.CreateSurfaceBrush(
                    _maskSurface);

            // No Brush is set on this sprite, so only its shadow is drawn.
            _shadowVisual =
                compositor.CreateSpriteVisual();

            _shadowVisual.Shadow =
                _dropShadow;

            ElementCompositionPreview.SetElementChildVisual(
                _shadowHost,
                _shadowVisual);

            _shadowHost.SizeChanged +=
                ShadowHost_SizeChanged;

            UpdateShadow();
        }

        private static void OnShadowPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((FloatingSurface)d).UpdateShadow();
        }

        private void ShadowHost_SizeChanged(
            object sender,
            SizeChangedEventArgs e)
        {
            UpdateShadow();
        }

        private void UpdateShadow()
        {
            // This guard covers property callbacks raised before any template is applied.
            if (_shadowHost is null ||
                _shadowVisual is null ||
                _dropShadow is null ||
                _maskShape is null ||
                _maskGeometry is null ||
                _maskSurface is null)
            {
                return;
            }

            // All four sizes match so that the mask lines up with the host: for a 200 by 40 host,
            // each becomes 200 by 40.
            var size =
                new System.Numerics.Vector2(
                    (float)_shadowHost.ActualWidth,
                    (float)_shadowHost.ActualHeight);

            _shadowVisual.Size = size;
            _maskShape.Size = size;

            _maskSurface.SourceSize =
                size;

            _maskGeometry.Size = size;

            // Only the top-left radius is read and used for every corner, so CornerRadius 8,4,4,4
            // gives radius 8 on all four corners.
            float radius =
                (float)CornerRadius.TopLeft;

            _maskGeometry.CornerRadius =
                new System.Numerics.Vector2(
                    radius,
                    radius);

            // Values are narrowed to float and passed through without clamping.
            _dropShadow.BlurRadius =
                (float)ShadowBlurRadius;

            _dropShadow.Offset =
                new System.Numerics.Vector3(
                    0f,
                    (float)ShadowOffsetY,
                    0f);

            _dropShadow.Opacity =
                (float)ShadowOpacity;
        }
    }
}
