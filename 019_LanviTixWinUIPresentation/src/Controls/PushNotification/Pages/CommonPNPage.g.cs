namespace LanviTix.WinUI.Presentation.Controls.PushNotification.Pages
{
    /// <summary>
    /// CommonPNPage
    /// </summary>
    public sealed partial class CommonPNPage : global::LanviTix.WinUI.Presentation.Controls.PushNotification.Pages.PushNotificationPage
    {
        /// <summary>
        /// A concrete strongly typed ViewModel representing a Model of this Page derived from <see cref="PushNotificationPage.PageViewModel"/>
        /// </summary>
        public global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages.CommonPNPageVM ViewModel
        {
            get
            {
                return (global::LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages.CommonPNPageVM)PageViewModel;
            }
        }

        public CommonPNPage()
        {
            this.InitializeComponent();
        }
    }
}
