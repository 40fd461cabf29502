namespace LanviTix.WinUI.Presentation.Controls.Blade;

/// <summary>
/// Marks a blade page whose section goes back to its first page (back stack cleared) when the
/// section is deselected while this page is shown.
/// </summary>
public interface IResetSectionToDefaultOnClose;
