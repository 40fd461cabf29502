namespace LanviTix.WinUI.Core.Enums;

///<Summary>
/// Add this Attribute to an enum and we can populate combo's based on the value of the enum label
///</Summary>
public class GraphicNameAttribute : Attribute
{
    /// <summary>
    /// The display name for the field this attribute marks, read when filling combo boxes.
    /// </summary>
    private readonly string _value;

    public GraphicNameAttribute(string value)
    {
        _value = value;
    }

    public string Value
    {
        get { return _value; }
    }
}
