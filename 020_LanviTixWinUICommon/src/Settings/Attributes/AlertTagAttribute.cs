/*
 * Attribute for properties that stores an alert tag string, trimmed of surrounding whitespace when
 * constructed.
 */
namespace LanviTix.WinUI.Common.Settings.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class AlertTagAttribute : Attribute
{
    public AlertTagAttribute(string alertTag)
    {
        alertTag = alertTag.Trim();
        AlertTag = alertTag;
    }

    public string AlertTag
    {
        get; set;
    }
}
