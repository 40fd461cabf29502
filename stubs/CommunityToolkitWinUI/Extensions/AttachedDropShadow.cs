// Stand-in for the unserved CommunityToolkit.WinUI.Extensions package: Effects.Shadow and AttachedDropShadow as the
// program sets them (CastTo, BlurRadius, Color, Offset, Opacity, IsMasked). The shadow is a composition DropShadow on
// a sprite visual placed under CastTo at the position and size of the element the shadow is attached to, masked by
// that element's alpha (text, image, shape) when IsMasked is set.
using System.Globalization;
using System.Numerics;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;

namespace CommunityToolkit.WinUI;

/// <summary>Attaches a shadow to an element: &lt;ui:Effects.Shadow&gt;&lt;ui:AttachedDropShadow … /&gt;&lt;/ui:Effects.Shadow&gt;.</summary>
public static class Effects
{
    public static readonly DependencyProperty ShadowProperty = DependencyProperty.RegisterAttached(
        "Shadow", typeof(AttachedShadowBase), typeof(Effects), new PropertyMetadata(null, OnShadowChanged));

    public static AttachedShadowBase GetShadow(FrameworkElement obj) => (AttachedShadowBase)obj.GetValue(ShadowProperty);

    public static void SetShadow(FrameworkElement obj, AttachedShadowBase value) => obj.SetValue(ShadowProperty, value);

    static void OnShadowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement element) return;
        (e.OldValue as AttachedShadowBase)?.Detach(element);
        (e.NewValue as AttachedShadowBase)?.Attach(element);
    }
}

public abstract class AttachedShadowBase : DependencyObject
{
    public static readonly DependencyProperty BlurRadiusProperty = DependencyProperty.Register(
        nameof(BlurRadius), typeof(double), typeof(AttachedShadowBase), new PropertyMetadata(12d, OnShadowPropertyChanged));
    public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
        nameof(Color), typeof(Color), typeof(AttachedShadowBase), new PropertyMetadata(Microsoft.UI.Colors.Black, OnShadowPropertyChanged));
    public static readonly DependencyProperty OffsetProperty = DependencyProperty.Register(
        nameof(Offset), typeof(string), typeof(AttachedShadowBase), new PropertyMetadata(string.Empty, OnShadowPropertyChanged));
    public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register(
        nameof(Opacity), typeof(double), typeof(AttachedShadowBase), new PropertyMetadata(1d, OnShadowPropertyChanged));

    public double BlurRadius { get => (double)GetValue(BlurRadiusProperty); set => SetValue(BlurRadiusProperty, value); }
    public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    /// <summary>"x, y, z" (also "&lt;x, y, z&gt;" as Vector3.ToString gives, "x, y" or one value for all three).</summary>
    public string Offset { get => (string)GetValue(OffsetProperty); set => SetValue(OffsetProperty, value); }
    public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }

    internal abstract void Attach(FrameworkElement element);
    internal abstract void Detach(FrameworkElement element);
    protected abstract void Update();

    protected static void OnShadowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((AttachedShadowBase)d).Update();

    protected static Vector3 ParseOffset(string? text)
    {
        var parts = (text ?? string.Empty).Trim('<', '>', ' ').Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        var values = parts.Select(p => float.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0f).ToArray();
        return values.Length switch
        {
            1 => new Vector3(values[0]),
            2 => new Vector3(values[0], values[1], 0),
            3 => new Vector3(values[0], values[1], values[2]),
            _ => Vector3.Zero,
        };
    }
}

public sealed class AttachedDropShadow : AttachedShadowBase
{
    public static readonly DependencyProperty CastToProperty = DependencyProperty.Register(
        nameof(CastTo), typeof(UIElement), typeof(AttachedDropShadow), new PropertyMetadata(null, OnCastToChanged));
    public static readonly DependencyProperty IsMaskedProperty = DependencyProperty.Register(
        nameof(IsMasked), typeof(bool), typeof(AttachedDropShadow), new PropertyMetadata(true, OnShadowPropertyChanged));

    FrameworkElement? element;
    SpriteVisual? visual;
    DropShadow? shadow;

    /// <summary>The element (behind the shadowed one) whose visual layer the shadow is drawn in.</summary>
    public UIElement CastTo { get => (UIElement)GetValue(CastToProperty); set => SetValue(CastToProperty, value); }
    public bool IsMasked { get => (bool)GetValue(IsMaskedProperty); set => SetValue(IsMaskedProperty, value); }

    static void OnCastToChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var self = (AttachedDropShadow)d;
        if (e.OldValue is UIElement old && self.visual is not null) ElementCompositionPreview.SetElementChildVisual(old, null);
        self.visual = null;
        self.shadow = null;
        self.Update();
    }

    internal override void Attach(FrameworkElement target)
    {
        if (element is not null) Detach(element);
        element = target;
        element.SizeChanged += OnLayoutChanged;
        Update();
    }

    internal override void Detach(FrameworkElement target)
    {
        if (!ReferenceEquals(element, target)) return;
        target.SizeChanged -= OnLayoutChanged;
        if (visual is not null && CastTo is not null) ElementCompositionPreview.SetElementChildVisual(CastTo, null);
        element = null;
        visual = null;
        shadow = null;
    }

    void OnLayoutChanged(object sender, SizeChangedEventArgs e) => Update();

    protected override void Update()
    {
        if (element is null || CastTo is null || element.ActualWidth <= 0 || element.ActualHeight <= 0) return;
        if (visual is null || shadow is null)
        {
            var compositor = ElementCompositionPreview.GetElementVisual(CastTo).Compositor;
            shadow = compositor.CreateDropShadow();
            visual = compositor.CreateSpriteVisual();
            visual.Shadow = shadow;
            ElementCompositionPreview.SetElementChildVisual(CastTo, visual);
        }
        shadow.BlurRadius = (float)BlurRadius;
        shadow.Color = Color;
        shadow.Opacity = (float)Opacity;
        shadow.Offset = ParseOffset(Offset);
        shadow.Mask = IsMasked ? element switch
        {
            TextBlock text => text.GetAlphaMask(),
            Image image => image.GetAlphaMask(),
            Shape shape => shape.GetAlphaMask(),
            _ => null,
        } : null;
        var origin = element.TransformToVisual(CastTo).TransformPoint(default);
        visual.Offset = new Vector3((float)origin.X, (float)origin.Y, 0);
        visual.Size = new Vector2((float)element.ActualWidth, (float)element.ActualHeight);
    }
}
