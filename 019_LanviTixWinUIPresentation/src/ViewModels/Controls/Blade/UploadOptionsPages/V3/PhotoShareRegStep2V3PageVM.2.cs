/*
 * Loads the page's localized texts once into a static table shared by all instances and exposes
 * each text as a property that reads from that table. The constructor fills the table on first
 * use, then sets the page's validity. Commands switch to the neighbouring registration pages,
 * point the help pane at a configured document, or send an accepted photo share response that
 * carries the current legal age confirmation.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.Services.Storm;
using LanviTix.Services.UI;
using LanviTix.WinUI.Presentation.Commands.Controls.MapObjectDetailPages.PhotoShareProfiles;
using LanviTix.WinUI.Presentation.Extensions;
using LanviTix.WinUI.Presentation.Helper;
using LanviTix.WinUI.Services.Controls.Blade;
using LanviTix.WinUI.Services.Environment;
using LanviTix.WinUI.Services.Tracking;
using LanviTix.WinUI.Settings;
using LanviTix.WinUI.ViewModels;
using LanviTix.WinUI.ViewModels.Controls.Blade;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3
{
    public partial class PhotoShareRegStep2V3PageVM : UploadOptionsPageVM
    {
        // Note: This dictionary is used by the GetTexts() function below.
        public static Dictionary<string, string> MyStep2Texts = new();
        /// <summary>
        /// Each text property indexes the shared table, so a key absent from it throws
        /// KeyNotFoundException; the table must be filled before bindings read these properties.
        /// </summary>
        public string UpgradeAccountSubtitle => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.UpgradeAccountSubtitle)];

        public string AgeRqmntText1 => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.AgeRqmntText1)];
        public string AgeRqmntText2 => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.AgeRqmntText2)];
        public string ContinueButtonTooltip => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.ContinueButtonTooltip)];
        public string AgreeContinueButtonContent => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.AgreeContinueButtonContent)];
        public string TermsOfServiceTextBlockText => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.TermsOfServiceTextBlockText)];
        public string ByUploadingPhotosTextBlockText => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.ByUploadingPhotosTextBlockText)];
        public string LegalAgeV3ButtonText => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.LegalAgeV3ButtonText)];
        public string TermsOfServiceRunText => MyStep2Texts[nameof(PresentationResources.Photoshareregstep2page.TermsOfServiceRunText)];

        /// <summary>
        /// Hard-coded V3 NavigateUri href.
        /// </summary>
        public readonly System.Uri V3NavigateUri = new("https://www.vendor-terms.example/terms?display=modal");
        /// <summary>
        /// Read when the response command is built, so the value at click time is what gets sent.
        /// </summary>
        public bool LegalAgeConfirmed
        {
            get;
            set
            {
                // SetProperty raises change notification only when the new value differs from the
                // stored one.
                SetProperty(ref field, value);
            }
        }

        public PhotoShareRegStep2V3PageVM(IUploadOptionsProvider parentProvider) : base(parentProvider)
        {
            // The table is static, so only an instance that finds it empty loads texts; later
            // instances reuse the same entries.
            if (MyStep2Texts.Count == 0)
                GetTexts();
            IsValid = CheckIsValid();
        }

        /// <summary>
        /// The cast requires the shared provider instance to be an UploadOptionsProvider, otherwise
        /// invoking the command throws InvalidCastException.
        /// </summary>
        protected readonly RelayCommand UploadOptionsAgreeContinueButtonHelpPageCommand = new(() => ((UploadOptionsProvider)ApplicationServices.UploadOptionsProviderInstance).CurrentUploadOptionsHelpPage.Uri = new(PageContentSettings.Settings.UploadOptionsSettings.AgeRequirMagicLinkDocId));

        public readonly RelayCommand GotoRegStep1PageCommand = new(() => GotoMyUploadOptionsIntroV2Page());
        public readonly RelayCommand GotoRegStep3PageCommand = new(() => GotoMyUploadOptionsStep3V3Page());

        /// <summary>
        /// Asyncronously go to the next page.
        /// </summary>
        public IRelayCommand GotoPhotoShareProfileRequirementsResponsePageCommand
            => field ??= new AsyncRelayCommand(async () =>
                await Task.Run(GotoPhotoShareProfileRequirementsResponsePageAsync));

        public async Task GotoPhotoShareProfileRequirementsResponsePageAsync()
        {
            // The response is always Accepted and is tied to the current user's login key.
            PhotoShareProfileRequirementsResponsePageCommand command = new(
                PhotoShareResponseType.Accepted, LanviTixServices.MyUserService.LoginKey)
            {
                LegalAgeConfirmed = LegalAgeConfirmed
            };
            await command.ExecuteAsync();
        }

        public static void GetTexts()
        {
            // For the enum name AgeRqmntText1 the lookup id becomes
            // "PresentationResources.Photoshareregstep2page.AgeRqmntText1".
            string resourceId = $"{nameof(PresentationResources)}.{nameof(PresentationResources.Photoshareregstep2page)}.";

            // Enum names serve as table keys, matching the nameof keys the properties use; TryAdd
            // leaves existing entries unchanged if this runs again.
            foreach (string key in Enum.GetNames<PresentationResources.Photoshareregstep2page>())
                MyStep2Texts.TryAdd(key, LocalizerHelper.GetMappingString_Presentation(resourceId + key));
        }
    }
}
