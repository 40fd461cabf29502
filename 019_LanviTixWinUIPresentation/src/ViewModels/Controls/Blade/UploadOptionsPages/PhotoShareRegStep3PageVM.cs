/*
 * Runs the final PhotoShare registration step. The request from step 2 arrives through Parameter;
 * when it does, an existing social handle on the stored profile locks the input and switches
 * validation off. Otherwise SocialHandleRequiredFunc validates each input and sets
 * RegisterButtonIsEnabled as a side effect. RegisterAsync lets only one run proceed at a time
 * using a semaphore-guarded flag, shows a warning when required fields are missing, sends the
 * update through the photo share service, and maps the HTTP status to a localized message. On 204
 * it navigates to the loading page with a cleared back stack; on any other status it logs.
 */
using LanviTix.WinUI.Common.Enum.Helpers;
using LanviTix.WinUI.Common.Helpers;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ReactiveUI;
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Windows.System;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages
{
    [WinRT.GeneratedBindableCustomProperty]
    public partial class PhotoShareRegStep3PageVM : UploadOptionsPageVM
    {
        public ILanviTixLogger Logger { get; }
        public IStringResourceObtainer StringResourceObtainer { get; }

        /// <summary>
        /// Capacity 1 makes this a lock around reads and writes of RegisterIsEnabled only; it is
        /// never held across the network call.
        /// </summary>
        private SemaphoreSlim RegisterSemaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// True while no registration is running; a run that starts sets it false and its finally
        /// block sets it back.
        /// </summary>
        private bool RegisterIsEnabled = true;
        public PhotoShareRegStep3PageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
        {
            this.Logger = logger;
            this.StringResourceObtainer = stringResourceObtainer;
            // The warning stays hidden until a register attempt finds a required field missing.
            this.FillWarningVisibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            this.RegisterIsEnabled = true;
            IsSocialHandleInputEnabled = true;

            PropertyChanged += PhotoShareRegStep3PageVM_PropertyChanged;


            // Default validator; InitiateSocialHandleState replaces it when the profile already
            // has a handle.
            this.SocialHandleRequiredFunc = SocialHandleRequiredAndRegisterButtonIsEnabledUpdate;
        }

        private void PhotoShareRegStep3PageVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Parameter is set when the page is navigated to, so the social-handle state is
            // recomputed for each new request.
            if (e.PropertyName == nameof(Parameter))
            {
                OnPhotoShareProfilePartialUpdateRequestChanged();
            }
        }

        private void OnPhotoShareProfilePartialUpdateRequestChanged()
        {
            InitiateSocialHandleState();
        }

        public override string Title { get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep3Page", "Title", "Register"); }

        public void InitiateSocialHandleState()
        {
            // Only the older profile response is checked here. The request must already be in
            // Parameter, because the write below goes through
            // PhotoShareProfilePartialUpdateRequest, which is null for any other parameter type.
            if (this.PhotoShareManager.PhotoShareProfileResponse?.Model?.SocialHandle != null)
            {
                this.PhotoShareProfilePartialUpdateRequest.SocialHandle = this.PhotoShareManager.PhotoShareProfileResponse.Model.SocialHandle;
                this.IsSocialHandleInputEnabled = false;
                this.RegisterButtonIsEnabled = true;
                // An always-valid validator with no message, so the locked handle is never
                // rejected and nothing turns the register button back off.
                this.SocialHandleRequiredFunc = (_) => (true, null);
            }
        }

        private bool _isSocialHandleInputEnabled;
        public bool IsSocialHandleInputEnabled
        {
            get { return this._isSocialHandleInputEnabled; }
            set { this.RaiseAndSetIfChanged(ref this._isSocialHandleInputEnabled, value); }
        }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public async Task RegisterAsync()
        {
            bool registrationStarted = false;
            try
            {
                // The flag check and set happen under the lock, so a second click during a running
                // registration sees false and returns at once.
                await this.RegisterSemaphoreSlim.WaitAsync();

                if (!this.RegisterIsEnabled)
                {
                    // This early exit releases here because registrationStarted is still false, so
                    // finally does nothing.
                    this.RegisterSemaphoreSlim.Release();
                    return;
                }

                    this.RegisterIsEnabled = false;
                // Marks that this call owns the flag, so only this call's finally re-enables
                // registration.
                registrationStarted = true;
                this.RegisterSemaphoreSlim.Release();

                // Only an explicit true passes the legal-age check, and both the handle and the
                // agreement time must be non-null.
                if (this.PhotoShareProfilePartialUpdateRequest.LegalAgeConfirmed != true ||
                    this.PhotoShareProfilePartialUpdateRequest.SocialHandle == null ||
                    this.PhotoShareProfilePartialUpdateRequest.TouAgreedAt == null
                    )
                {
                    this.FillWarningVisibility = Microsoft.UI.Xaml.Visibility.Visible;
                    // Returning still runs finally, so the user can fix the fields and press
                    // Register again.
                    return;
                }
                else
                {
                    var httpStatusCodeResponse = await this.PhotoShareService.PutProfileAsync(this.PhotoShareProfilePartialUpdateRequest);
                    switch (httpStatusCodeResponse.HttpStatusCode.Value)
                    {
                        // 204 is the only status treated as success below.
                        case HttpStatusCode.NoContent:
                            {
                                this.RegisterMessage = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep3Page", "NoContentRegisterMessage", "Done");
                                break;
                            }
                        case HttpStatusCode.BadRequest:
                        case HttpStatusCode.Unauthorized:
                        case HttpStatusCode.Forbidden:
                        case HttpStatusCode.NotFound:
                            {
                                this.RegisterMessage = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep3Page", "ProblemProcessingInfo", "We have problems processing the info. Please, try again at a later time.");
                                break;
                            }
                        case HttpStatusCode.NotAcceptable:
                            {
                                this.RegisterMessage = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep3Page", "VersionProblemProcessingInfo", "We have problems processing the info. Please, try to update LanviTix to the last version.");
                                break;
                            }
                        // 422 gets the same message as the 400, 401, 403 and 404 group.
                        case HttpStatusCode.UnprocessableEntity://422
                            {
                                this.RegisterMessage = this.StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep3Page", "ProblemProcessingInfo", "We have problems processing the info. Please, try again at a later time.");
                                break;
                            }
                        // 402, like any status not listed, leaves RegisterMessage as it was.
                        case HttpStatusCode.PaymentRequired:
                            {
                                break;
                            }
                    }

                    if (httpStatusCodeResponse.HttpStatusCode.Value == HttpStatusCode.NoContent)
                    {
                        // Navigating first and then clearing leaves the loading page as the only
                        // frame entry.
                        this.FrameContainer.Navigate<PhotoShareLoadingPage>();
                        this.FrameContainer.ClearBackStack();
    
                    }
                    else
                    {
                        // Logs the status and response model, then the serialized request, to
                        // trace the rejected payload.
                        Logger.LogError($"PhotoShareRegStep3PageVM->RegisterAsync : this.PhotoShareService.PutProfileAsync HttpStatusCode:{httpStatusCodeResponse.HttpStatusCode} Model: {httpStatusCodeResponse.Model}");
                        Logger.LogError($"PhotoShareRegStep3PageVM->RegisterAsync : this.PhotoShareService.PutProfileAsync PhotoShareProfilePartialUpdateRequest: {JsonConvert.SerializeObject(this.PhotoShareProfilePartialUpdateRequest)}");
                    }
                }
            }
            finally
            {
                // Runs only for the call that set the flag false, whether it returned early,
                // failed or finished.
                if (registrationStarted)
                {
                    // The reset takes the same lock as the check, so it cannot interleave with
                    // another call's check.
                    await this.RegisterSemaphoreSlim.WaitAsync();
                    this.RegisterIsEnabled = true;
                    this.RegisterSemaphoreSlim.Release();
                }
            }
        }
        private string? _registerMessage;
        public string? RegisterMessage
        {
            get { return this._registerMessage; }
            set
            {
                // RegisterVisibility is passed as a dependent name because its value derives from
                // this message.
                this.RaiseAndSetIfChangedAlso(ref this._registerMessage, value, [nameof(RegisterVisibility)]);
            }
        }

        public Microsoft.UI.Xaml.Visibility RegisterVisibility
        {
            get
            {
                // Only null hides the message; an empty string still counts as Visible.
                if (RegisterMessage == null) return Microsoft.UI.Xaml.Visibility.Collapsed;
                else return Microsoft.UI.Xaml.Visibility.Visible;
            }
        }

        private Microsoft.UI.Xaml.Visibility fillWarningVisibility;

        public Microsoft.UI.Xaml.Visibility FillWarningVisibility
        {
            get { return fillWarningVisibility; }
            set { this.RaiseAndSetIfChanged(ref fillWarningVisibility, value); }
        }

        /// <summary>
        /// Null whenever Parameter is not a PhotoShareProfilePartialUpdateRequest.
        /// </summary>
        public PhotoShareProfilePartialUpdateRequest? PhotoShareProfilePartialUpdateRequest => this.Parameter as PhotoShareProfilePartialUpdateRequest;


        /// <summary>
        /// Takes the typed handle and returns whether it is valid plus a message to show, or null.
        /// </summary>
        private Func<string?, (bool result, string? message)> socialHandleRequiredFunc;
        public Func<string?, (bool result, string? message)> SocialHandleRequiredFunc
        {
            get { return this.socialHandleRequiredFunc; }
            set { this.RaiseAndSetIfChanged(ref this.socialHandleRequiredFunc, value); }
        }

        /// <summary>
        /// Valid input such as a short plain name yields (true, None), which enables the button and
        /// returns a null message; any failure disables the button and returns that failure's text.
        /// </summary>
        public (bool result, string? message) SocialHandleRequiredAndRegisterButtonIsEnabledUpdate(string? input)
        {
            (bool result, SHUnsucessRequiredResult shValidationResult) = ValidatorHelper.IsSocialHandle(input);
            this.RegisterButtonIsEnabled = result;

            return (result, GetSocialHandleMessage(shValidationResult));
        }

        /// <summary>
        /// Listed cases return fixed English text; None gives null and any other result uses the
        /// localized "cannot be used" resource.
        /// </summary>
        public static string? GetSocialHandleMessage(SHUnsucessRequiredResult result)
        {
            return result switch
            {
                SHUnsucessRequiredResult.None => null,
                SHUnsucessRequiredResult.NotEmpty => "Your username cannot be empty",
                SHUnsucessRequiredResult.LengthLessThan20 => "Your username can't be longer than 20 characters",
                SHUnsucessRequiredResult.CannotHaveLeadingOrTrailingSpaces => "Your username cannot have leading or trailing spaces",
                SHUnsucessRequiredResult.CanOnlyContainDigitLetterSpaceUnderscoreHyphens => "Your username may only contain alphanumeric characters, spaces, underscores, or hyphens",
                SHUnsucessRequiredResult.MaximumOf4Digits => "Your username may only contain up to 4 digits",
                _ => LanviTix.Languages.Localized.Presentation.Photoshareregstep3page.SocialHandleCannotBeUsed
            };
        }

        bool IsEmail(string input)
        {
            Match match = Regex.Match(input ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            return match.Success;
        }

        private bool _registerButtonIsEnabled;
        /// <summary>
        /// Set by the validator, and forced true when an existing handle is locked in.
        /// </summary>
        public bool RegisterButtonIsEnabled
        {
            get { return this._registerButtonIsEnabled; }
            set { this.RaiseAndSetIfChanged(ref this._registerButtonIsEnabled, value); }
        }
    }
}
