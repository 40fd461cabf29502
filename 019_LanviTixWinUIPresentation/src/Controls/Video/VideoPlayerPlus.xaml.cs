namespace LanviTix.WinUI.Presentation.Controls.Video
{
}
