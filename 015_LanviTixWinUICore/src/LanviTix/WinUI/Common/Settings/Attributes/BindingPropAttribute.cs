using Microsoft.UI.Xaml.Data;

namespace LanviTix.WinUI.Common.Settings.Attributes;

/// <summary>
/// Isn't meant for a direct UI bind, but instead it is when other models are bound to this property.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class BindingPropAttribute : Attribute
{
    public BindingMode BindingMode { get; private set; }

    public BindingPropAttribute(BindingMode bindingMode = BindingMode.TwoWay) => BindingMode = bindingMode;
}

/// <summary>
/// Fixed to one-way binding.
/// </summary>
public class SpecialBindingPropAttribute : BindingPropAttribute
{
    public SpecialBindingPropAttribute() : base(BindingMode.OneWay) { }
}
