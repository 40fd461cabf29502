/*
 * Backs a help page in a settings blade: it copies the app installation id to the clipboard,
 * builds a plain-text diagnostic report and lets the user email it or copy it, rebuilds licenses,
 * and opens or picks log folders. The report flow runs from SubmitDiagnosticLogExecutionAsync to
 * BuildDiagnosticInfo and then to either SendDiagnosticEmailAsync, which uses Simple MAPI with the
 * report attached as a temp file, or PasteDataToClipboard. A MAPI error code or exception drops
 * into ForCurmudgeonsAsync, which shows a dialog and then copies the report. Both clipboard writes
 * go through the virtual ClipboardSetcontent, and message boxes go through the virtual
 * MessageboxShow, so subclasses can override them. HandleActivation can start the report flow by
 * itself when a diagnostic deep link is pending.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Diagnostics;

using CommunityToolkit.Mvvm.Input;

using ReactiveUI;

using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;

using WinRT.Interop;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.StaticHelpers;
using LanviTix.WinUI.Services;

using TectonicWinRT;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages;

public partial class HelpPageVM : BladePageVM
{
    public ILanviTixLogger Logger { get; }
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }
    public IWinUISyncProvider WinUISyncProvider { get; }
    public ILanviTixApp LanviTixApp { get; }
    private readonly INotifier _notifier;
    private readonly IIdentityServices _identityServices;
    private readonly IDeepLinkService _deepLinkService;
    /// <summary>
    /// Backing field for CopiedIndicatorVisibility: it starts Collapsed and turns Visible after a
    /// successful copy of the installation id, and nothing in this class collapses it again.
    /// </summary>
    private Visibility _copiedIndicatorVisibility;

    public HelpPageVM(
        ILanviTixLogger logger,
        IStringResourceObtainer stringResourceObtainer,
        IClientSettings clientSettings,
        IFrameContainer frameContainer,
        ILanviTixApp lanviTixApp,
        IWinUISyncProvider winUISyncProvider,
        INotifier notifier,
        IIdentityServices identityServices,
        IDeepLinkService deepLinkService) : base(frameContainer)
    {
        Logger = logger;
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
        LanviTixApp = lanviTixApp;
        WinUISyncProvider = winUISyncProvider;
        _notifier = notifier;
        _identityServices = identityServices;
        _deepLinkService = deepLinkService;

        // Both indicators are assigned through their properties, so any change notification goes
        // out the same way as later updates.
        CopiedIndicatorVisibility = Visibility.Collapsed;
        RestartMessageVisibility = Visibility.Collapsed;

        // Only a change to LogToFile has an effect, and that effect is revealing the restart
        // message; the handler ignores every other settings property.
        clientSettings.PropertyChanged += ClientSettings_PropertyChanged;
    }


    /// <summary>
    /// Looks up the localized title, and "Help" is the fallback when no resource is found.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("HelpPage", "Title", "Help");

    /// <summary>
    /// The result is inverted: the warning is Visible only when the app runs without a package
    /// identity, and Collapsed when it is packaged.
    /// </summary>
    public Visibility PushUnsupportedVisibility
    {
        get
        {
            // In self-contained deployments without a package identity, push notifications are not supported
            return DeploymentHelper.IsPackaged ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    [RelayCommand]
    public void CopyAppInstalltionIdClipboard()
    {
        // The visibility flag is set only after ClipboardSetcontent returns, so an exception from
        // the clipboard leaves the indicator unchanged.
        DataPackage dataPackage = new DataPackage
        {
            RequestedOperation = DataPackageOperation.Copy
        };
        dataPackage.SetText(ClientSettings.AppInstallationId);
        ClipboardSetcontent(dataPackage);
        CopiedIndicatorVisibility = Visibility.Visible;
    }

    /// <summary>
    /// This virtual hook is the single place where this class writes to the clipboard; by default
    /// it hands the package to the system clipboard.
    /// </summary>
    protected virtual void ClipboardSetcontent(DataPackage dataPackage)
    {
        Clipboard.SetContent(dataPackage);

        return;
    }

    public Visibility CopiedIndicatorVisibility { get => _copiedIndicatorVisibility; set => this.RaiseAndSetIfChanged(ref _copiedIndicatorVisibility, value); }

    private Visibility _restartMessageVisibility;
    public Visibility RestartMessageVisibility { get => _restartMessageVisibility; set => this.RaiseAndSetIfChanged(ref _restartMessageVisibility, value); }

    /// <summary>
    /// The null-conditional call plus ?? covers both a missing obtainer and a lookup that returns
    /// null, and in either case the English text is used.
    /// </summary>
    public string ContactSupportHyperLinkTooltipServiceTooltip => StringResourceObtainer?.GetStringLanguageValue("ContactSupport", "ContactSupportHyperLinkTooltipServiceTooltip") ?? "Opens LanviTix Support Ticket Website";

    /// <summary>
    /// A pending deep link is consumed here only when its target is Diagnostic; links with other
    /// targets stay unhandled for other code to process.
    /// </summary>
    public override void HandleActivation(System.Reactive.Disposables.CompositeDisposable disposables)
    {
        // Check for pending deep link actions
        if (_deepLinkService.IsDeepLinkPresent && !_deepLinkService.WasHandled)
        {
            if (_deepLinkService.DeepLinkTarget == DeepLinkTargetType.Diagnostic)
            {
                // WasHandled is set before the flow starts, so a second activation during or after
                // the report dialog does not start it again.
                _deepLinkService.WasHandled = true;
                // The task is discarded instead of awaited, so activation does not wait for the
                // dialogs; SubmitDiagnosticLogExecutionAsync catches its own exceptions and shows
                // them in a message.
                _ = SubmitDiagnosticLogExecutionAsync();
            }
        }

        base.HandleActivation(disposables);
    }

    [RelayCommand]
    public async Task SubmitDiagnosticLogExecutionAsync()
    {
        try
        {
            // The report is built before the choice dialog appears, so an exception while building
            // it reaches the catch below and no choice is offered.
            StringBuilder bodyStringBuilder = BuildDiagnosticInfo();

            // The arguments are the title, the message, and then the close (Cancel), primary
            // (Email) and secondary (Copy to Clipboard) texts; the last argument makes Primary the
            // default, so pressing Enter picks email.
            ContentDialogResult result = await _notifier.ShowMessageAsync(
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "OutputFormat", "Output Format"),
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "TheDiagnosticInformationCanBeCopied", "The diagnostic information can be copied to a e-mail, or it can be copied to the Clipboard for pasting. Please make a choice, the default is email if you hit the Enter key"),
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "Cancel", "Cancel"),
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "Email", "Email"),
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "CopyToClipboard", "Copy to Clipboard"),
                ContentDialogButton.Primary);

            // Only the primary result sends mail, and the else branch handles every other result
            // returned by the dialog.
            if (result == ContentDialogResult.Primary)
            {
                await SendDiagnosticEmailAsync(bodyStringBuilder);
            }
            else
            {
                PasteDataToClipboard(bodyStringBuilder);
            }
        }
        catch (Exception ex)
        {
            // The error dialog has only a close button, and the exception message is appended to
            // the fallback text.
            await _notifier.ShowMessageAsync(
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "UnableToCreateEmail", "Unable to Create Email"),
                StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "UnableToAssemble", "Unable to assemble and launch email information, had exception of: " + ex.Message),
                "Ok", null, null, ContentDialogButton.None);
        }
    }

    /// <summary>
    /// These structs mirror the Simple MAPI recipient, file and message descriptors; with
    /// sequential ANSI layout the string fields marshal as char pointers, and their field order
    /// must match the native definitions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    private struct MapiRecipDesc
    {
        public int Reserved;
        public int RecipClass;
        public string Name;
        public string Address;
        public int EIDSize;
        public IntPtr EntryID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    private struct MapiFileDesc
    {
        public int Reserved;
        public int Flags;
        public int Position;
        public string PathName;
        public string FileName;
        public IntPtr FileType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    private struct MapiMessage
    {
        public int Reserved;
        public string Subject;
        public string NoteText;
        public string MessageType;
        public string DateReceived;
        public string ConversationID;
        public int Flags;
        public IntPtr Originator;
        public int RecipCount;
        public IntPtr Recips;
        public int FileCount;
        public IntPtr Files;
    }

    /// <summary>
    /// The call below combines these two flags so that the mail client shows its compose window and
    /// may show a logon prompt.
    /// </summary>
    private const int MAPI_DIALOG = 0x00000008;
    private const int MAPI_LOGON_UI = 1;

    /// <summary>
    /// BestFitMapping is off and ThrowOnUnmappableChar is on, so a character that has no ANSI
    /// mapping throws instead of being silently replaced, and that exception lands in the clipboard
    /// fallback.
    /// </summary>
    [DllImport("mapi32.dll", CharSet = CharSet.Ansi, BestFitMapping = false, ThrowOnUnmappableChar = true)]
    private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, ref MapiMessage message, int flags, int reserved);

    private async Task SendDiagnosticEmailAsync(StringBuilder bodyStringBuilder)
    {
        try
        {
            // Replace changes the builder in place, so the builder passed to the fallback already
            // has real newlines. For example, "a%0d%0ab" becomes "a", a newline, then "b".
            string outputtedString = bodyStringBuilder.Replace("%0d%0a", Environment.NewLine).ToString();

            // Write diagnostic data to a temp .txt file
            string tempPath = Path.Combine(
                Path.GetTempPath(),
                $"LanviTix-Diagnostic-{DateTime.Now:yyyyMMdd-HHmmss}.txt");
            // The report is written to a file named with a timestamp down to the second and goes
            // as an attachment, while the mail body only holds the fixed prompt text.
            await File.WriteAllTextAsync(tempPath, outputtedString);

            // Prepare MAPI strings (must remain valid for the entire call)
            var recip = new MapiRecipDesc
            {
                Reserved = 0,
                RecipClass = 0x00000001, // MAPI_TO
                Name = "windowssupport@helpdesk.example",
                Address = "SMTP:windowssupport@helpdesk.example",
            };

            var file = new MapiFileDesc
            {
                Reserved = 0,
                Flags = 0,
                Position = unchecked((int)0xFFFFFFFF), // No position set
                PathName = tempPath,
                FileName = Path.GetFileName(tempPath),
            };

            // MapiMessage refers to its recipient and file arrays by pointer, so each descriptor
            // gets its own unmanaged block sized by the marshaled layout of the struct.
            IntPtr recipHandle = Marshal.AllocHGlobal(Marshal.SizeOf(recip));
            IntPtr fileHandle = Marshal.AllocHGlobal(Marshal.SizeOf(file));

            try
            {
                // fDeleteOld is false because the blocks were just allocated and hold no earlier
                // structure that would need freeing.
                Marshal.StructureToPtr(recip, recipHandle, false);
                Marshal.StructureToPtr(file, fileHandle, false);

                // The message is passed by ref, so its own string fields are marshaled only for
                // the length of the native call, while the recipient and file strings live in the
                // unmanaged blocks.
                var msg = new MapiMessage
                {
                    Reserved = 0,
                    Subject = "LanviTix for Windows Support Request",
                    NoteText = "Diagnostic information is attached. Please describe the issue you are experiencing above this line.",
                    RecipCount = 1,
                    Recips = recipHandle,
                    FileCount = 1,
                    Files = fileHandle,
                };

                // Passing the app window handle makes the mail client's compose dialog modal to
                // that window.
                IntPtr parentHwnd = WinUISyncProvider.GetHwnd();
                int result = MAPISendMail(IntPtr.Zero, parentHwnd, ref msg, MAPI_DIALOG | MAPI_LOGON_UI, 0);

                // Any nonzero return code is treated as failure: it is logged as a warning and the
                // user gets the clipboard path.
                if (result != 0)
                {
                    // MAPI failed — fall back to clipboard
                    Logger.Log($"MAPISendMail returned error code {result}, falling back to clipboard.",
                        Microsoft.Extensions.Logging.LogLevel.Warning);
                    await ForCurmudgeonsAsync(bodyStringBuilder);
                }
            }
            finally
            {
                // Both blocks are freed in the finally, whether the native call succeeded,
                // returned an error or threw.
                Marshal.FreeHGlobal(recipHandle);
                Marshal.FreeHGlobal(fileHandle);
            }
        }
        catch (Exception ex)
        {
            // This catch covers the file write, marshaling, a missing mapi32.dll and unmappable
            // characters, and all of them lead to the same clipboard fallback.
            Logger.Log("MAPI send failed, falling back to clipboard. " + ex.Message,
                Microsoft.Extensions.Logging.LogLevel.Warning);
            await ForCurmudgeonsAsync(bodyStringBuilder);
        }
    }

    private async Task ForCurmudgeonsAsync(StringBuilder bodyStringBuilder)
    {
        // The dialog text says the report has already been copied, but the copy happens only after
        // the awaited dialog closes. ContentDialog needs a XamlRoot in WinUI 3 or ShowAsync fails.
        ContentDialog contentDialog = new ContentDialog
        {
            Title = StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "DefaultEmail", "Default Email Client Not Available"),
            Content = StringResourceObtainer.GetStringLanguageValueOrDefault("ContactSupport", "UnableOpenDefaultEmailClient", "Unable to open your default email client. The diagnostic report has been copied to your clipboard. Open your email client of choice and address a new message to \"diagsupport@helpdesk.example\" and then paste the report into the body of your email."),
            CloseButtonText = "Ok",
            XamlRoot = WinUISyncProvider.GetXamlRoot(),
        };

        await contentDialog.ShowAsync();

        PasteDataToClipboard(bodyStringBuilder);
    }

    /// <summary>
    /// The report goes on the clipboard as text, with the encoded CRLF markers turned into real
    /// line breaks.
    /// </summary>
    private void PasteDataToClipboard(StringBuilder stringBuilder)
    {
        DataPackage dataPackage = new DataPackage
        {
            RequestedOperation = DataPackageOperation.Copy
        };

        // This also changes the caller's builder in place; when the text arrives from
        // SendDiagnosticEmailAsync the markers were already replaced, so this Replace finds
        // nothing.
        dataPackage.SetText(stringBuilder.Replace("%0d%0a", Environment.NewLine).ToString());
        ClipboardSetcontent(dataPackage);
    }

    /// <summary>
    /// Sections are appended in order: standard diagnostics, push channel, license and location,
    /// then Tectonic output. Only the first section has its errors caught and written into the
    /// report; an exception in a later section goes up to the caller.
    /// </summary>
    public virtual StringBuilder BuildDiagnosticInfo()
    {
        StringBuilder dataStrBldr = new StringBuilder();
        try
        {
            DiagnosticLogHelpers.AppendStandardDiagnostics(dataStrBldr, ClientSettings);
        }
        catch (Exception ex)
        {
            dataStrBldr.AppendLine($"Error collecting standard diagnostics in 'HelpPageVM: {ex.Message}");
        }

        // Push channel info
        if (LanviTixApp.IsPushSupported)
        {
            // AppendFormat adds no line break after the URI, unlike the AppendLine in the
            // unsupported branch.
            _ = dataStrBldr.AppendFormat("Push Channel URI: {0}", ClientSettings.PushToken?.ToString() ?? "(not yet available)");
        }
        else
        {
            dataStrBldr.AppendLine("Push: Not supported in self-contained app");
        }

        // License info
        _ = DiagnosticLogHelpers.AppendDouble(DiagnosticLogHelpers.AppendLocationInfo(DiagnosticLogHelpers.AppendDouble(DiagnosticLogHelpers.AppendLicenseInfo(dataStrBldr, _identityServices)), ClientSettings));

        // Tectonic diagnostics
        if (Logger.LogLevel == Microsoft.Extensions.Logging.LogLevel.Trace)
        {
            // At Trace level the full DiagnosticString goes to AppendTectonicInfo; at any other
            // level null is passed, and at most 38 lines are copied between banner lines.
            _ = DiagnosticLogHelpers.AppendTectonicInfo(dataStrBldr, ClientSettings, TectonicMap.DiagnosticString());
        }
        else
        {
            _ = DiagnosticLogHelpers.AppendTectonicInfo(dataStrBldr, ClientSettings, null).AppendLine("****************************")
                                                                                    .AppendLine("   Direct Tectonic Output   ")
                                                                                    .AppendLine("****************************");

            string tectonicDiagnosticString = TectonicMap.DiagnosticString();

            using var lineReader = new StringReader(tectonicDiagnosticString);

            // The loop stops early when the string runs out of lines. A three-line string "a",
            // "b", "c" is appended as a, newline, b, newline, c, with no trailing break; the
            // AppendDouble that follows supplies the spacing before the closing banner.
            for (int lineCount = 0; lineCount < 38; lineCount++)
            {
                if (lineReader.ReadLine() is not string currentLine)
                {
                    break;
                }

                // Line breaks are placed between lines instead of after each one, so the first
                // line attaches directly to the opening banner's last AppendLine.
                if (lineCount > 0)
                {
                    dataStrBldr.AppendLine();
                }

                dataStrBldr.Append(currentLine);
            }

            // After the closing banner, AppendTectonicInfo runs a second time with a null string,
            // matching the first call in this branch.
            _ = DiagnosticLogHelpers.AppendTectonicInfo(DiagnosticLogHelpers.AppendDouble(DiagnosticLogHelpers.AppendDouble(dataStrBldr).AppendLine("****************************")
                                                                                    .AppendLine(" EOL Direct Tectonic Output ")
                                                                                    .AppendLine("****************************")), ClientSettings, null);
        }
        return dataStrBldr;
    }

    /// <summary>
    /// Log files are looked for in the app's local cache folder as reported by SystemInformation.
    /// </summary>
    private string GetLocalStorePath() => SystemInformation.LocalCacheFolderPath;

    private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ClientSettings.LogToFile))
        {
            OnLogToFileChanged();
            return;
        }
    }

    /// <summary>
    /// Once shown, the restart message stays visible for the life of this view model, because only
    /// the constructor sets it to Collapsed.
    /// </summary>
    private void OnLogToFileChanged()
    {
        RestartMessageVisibility = Visibility.Visible;
    }

    /// <summary>
    /// The order is: log the level, rebuild with the force flag, log the new level, then force
    /// product re-registration. An exception from either step is logged and does not stop the
    /// summary message from appearing.
    /// </summary>
    public async Task RebuildLicensesAsync()
    {
        Logger.Log("Rebuilding Licenses Initiated", Microsoft.Extensions.Logging.LogLevel.Warning);
        Logger.Log($"Currently license level at start of rebuild {_identityServices.LicenseService.LicenseLevel}", Microsoft.Extensions.Logging.LogLevel.Warning);

        try
        {
            await _identityServices.LicenseService.BuildActiveLicensesAsync(true);
            Logger.Log("Rebuilding Licenses Initiated", Microsoft.Extensions.Logging.LogLevel.Warning);

            Logger.Log($"License after rebuild {_identityServices.LicenseService.LicenseLevel}", Microsoft.Extensions.Logging.LogLevel.Warning);

            Logger.Log("Forcing a Reregister of the licenses with the Acme Server next", Microsoft.Extensions.Logging.LogLevel.Warning);

            await _identityServices.DeviceRegistrationService.RegisterProductsAsync(true);
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }

        // The message reports whatever level the license service holds now, so after a failure it
        // can show an unchanged level.
        MessageboxShow($"Licenses Rebuilt - Level {_identityServices.LicenseService.LicenseLevel} ");
    }

    /// <summary>
    /// This virtual hook lets a subclass replace the blocking message box used for the rebuild
    /// summary.
    /// </summary>
    protected virtual void MessageboxShow(string message)
    {
        System.Windows.MessageBox.Show(message);
    }

    /// <summary>
    /// The cache folder is always opened first, and if it is missing an error dialog is shown; the
    /// custom folder is then opened as a second window when one is configured.
    /// </summary>
    public void OpenLogFolder()
    {
        string StoragePath = GetLocalStorePath();
        OpenLogFolderInExplorer(StoragePath);

        // Optionally open the custom logging folder if configured in AppLocalSettings
        string? customLoggingPath = null;
        // The setting counts only when it holds a string, and a value of any other type is
        // ignored.
        if (DeploymentHelper.AppLocalSettings.TryGetValue("LoggingFilesPath", out var v) && v is string vs)
        {
            customLoggingPath = vs;
        }

        // The != comparison is ordinal and case-sensitive, so a custom path that differs from the
        // cache path only in letter case is opened a second time.
        if (!string.IsNullOrWhiteSpace(customLoggingPath) && customLoggingPath != StoragePath)
        {
            OpenLogFolderInExplorer(customLoggingPath);
        }
    }

    /// <summary>
    /// Opens a folder picker to choose a custom logging folder.
    /// </summary>
    public async Task PickLogFolderAsync()
    {
        try
        {
            // The picker must get the window handle before PickSingleFolderAsync in a desktop
            // WinUI app, and FolderPicker requires at least one file type filter, which is why "*"
            // is added.
            var picker = new FolderPicker();
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
            picker.FileTypeFilter.Add("*");

            // Initialize for WinUI 3 desktop apps
            InitializeWithWindow.Initialize(picker, WinUISyncProvider.GetHwnd());

            string initialDirectory = "C:\\temp";
            if (Directory.Exists(initialDirectory))
            {
                picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
            }

            // The result is null when the user cancels, and in that case the stored setting is
            // left as it was.
            var storageFolder = await picker.PickSingleFolderAsync();
            if (storageFolder is not null)
            {
                string path = storageFolder.Path;
                // The comparison ignores case, so picking "c:\TEMP" also leaves the setting
                // unchanged; any other folder is stored.
                if (!string.Equals(path, initialDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    // OpenLogFolder reads this same key and opens the stored folder next to the
                    // cache folder.
                    DeploymentHelper.AppLocalSettings["LoggingFilesPath"] = path;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// With UseShellExecute and the "open" verb, the shell opens the folder path in its default
    /// handler. An empty path or a path to a folder that does not exist shows an error dialog.
    /// </summary>
    private void OpenLogFolderInExplorer(string folderPath)
    {
        if (!string.IsNullOrEmpty(folderPath) && Directory.Exists(folderPath))
        {
            var psi = new ProcessStartInfo
            {
                FileName = folderPath,
                UseShellExecute = true,
                Verb = "open"
            };
            _ = Process.Start(psi);
        }
        else
        {
            ContentDialog errorDialog = new ContentDialog
            {
                Title = "Unable to open folder",
                Content = "Unable to open folder " + folderPath + Environment.NewLine + " Contact LanviTix customer support for assistance, `windowssupport@helpdesk.example`",
                CloseButtonText = "OK"
            };

            // The dialog is not awaited; FireAndForget runs the task in the background and is
            // given a context label and the current stack trace.
            WinUISyncProvider.ShowModalAsync(errorDialog).AsTask().FireAndForget(false, "HelpPageVM.OpenLogFolderInExplorer - AlertUsageType.MapPolygons", Environment.StackTrace, Array.Empty<Type>());
        }
    }
}
