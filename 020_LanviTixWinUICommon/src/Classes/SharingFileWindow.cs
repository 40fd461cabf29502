/*
 * Opens the Windows share sheet for a desktop window to share either one file or a URI. Each call
 * asks the injected sync provider for the window handle and gets the DataTransferManager tied to
 * that handle through the COM interop interface. It then attaches a one-shot DataRequested handler
 * that fills in the shared data when the sheet asks for it. The handler removes itself after its
 * first run, so the next share call starts with only its own handler. On a device that does not
 * support sharing, the call logs an error and returns without showing anything.
 */
using Microsoft.Extensions.Logging;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;

namespace LanviTix.WinUI.Common.Classes
{
    public class SharingFileWindow : ISharingFileWindow
    {
        /// <summary>
        /// Supplies the window handle that each share call binds its DataTransferManager and share
        /// sheet to.
        /// </summary>
        private readonly IWinUISyncProvider winUISyncProvider;
        private readonly ILanviTixLogger logger;

        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public SharingFileWindow(IWinUISyncProvider winUISyncProvider, ILanviTixLogger logger)
        {
            this.winUISyncProvider = winUISyncProvider;
            this.logger = logger;
        }

        /// <summary>
        /// The optional callback runs when the share completes and, on builds that report it, when
        /// the share is canceled. It is not called if file is null or sharing is unsupported.
        /// </summary>
        public void TryShareFile(StorageFile file, string title, string description, Action? shareFileClosedAction = default)
        {
            // A null file returns silently, with nothing logged.
            if (file != null)
            {
                if (!DataTransferManager.IsSupported())
                {
                    logger.LogError("SharingFileWindow->TryShareFile This Device does not support sharing");
                    return;
                }

                IntPtr hwnd = winUISyncProvider.GetHwnd();
                Guid transferManagerId = Guid.Parse("a5caee9b-8708-49d1-8d36-67d25a8da00c");
                // GetForWindow returns the raw pointer for this window's manager, which FromAbi
                // wraps. The GUID is passed by reference because the call requires it.
                var transferManager = DataTransferManager.FromAbi(DataTransferManager.As<IDataTransferManagerInterop>().GetForWindow(hwnd, ref transferManagerId));
                // Declared as null first so the lambda can refer to itself and unsubscribe once it
                // has run.
                TypedEventHandler<DataTransferManager, DataRequestedEventArgs> dataRequestedValue = null;
                dataRequestedValue = new TypedEventHandler<DataTransferManager, DataRequestedEventArgs>((DataTransferManager dtm, DataRequestedEventArgs args) =>
                {
                    DataRequest request = args.Request;
                    // A blank or whitespace title falls back to the file name, so "  " becomes,
                    // for example, "report.pdf". The description falls back the same way.
                    request.Data.Properties.Title = string.IsNullOrWhiteSpace(title) ? file.Name : title;
                    request.Data.Properties.Description = string.IsNullOrWhiteSpace(description) ? file.Name : description;
                    request.Data.SetStorageItems(new List<StorageFile> { file });
                    if (shareFileClosedAction != null)
                    {
                        // ShareCanceled is only subscribed on build 19041 or later, so on older
                        // builds the callback fires only on completion.
                        if (OperatingSystem.IsWindowsVersionAtLeast(10, 0, 19041, 0))
                        {
                            request.Data.ShareCanceled += delegate { shareFileClosedAction(); };
                        }
                        request.Data.ShareCompleted += delegate { shareFileClosedAction(); };
                    }

                    if (dataRequestedValue != null)
                    {
                        // Unsubscribing here keeps this file's handler from answering a later
                        // share request from the same window.
                        transferManager.DataRequested -= dataRequestedValue;
                    }
                });
                transferManager.DataRequested += dataRequestedValue;

                transferManager.TargetApplicationChosen += TransferManager_TargetApplicationChosen;
                transferManager.ShareProvidersRequested += TransferManager_ShareProvidersRequested;
                // Brings the app window to the foreground before the sheet is shown for that
                // handle.
                SetForegroundWindow(hwnd);
                DataTransferManager.As<IDataTransferManagerInterop>().ShowShareUIForWindow(hwnd);
            }
        }

        public void TryShareUri(Uri uri, string title, string description)
        {
            // Unlike TryShareFile, this method checks for a null URI before the support test.
            if (uri == null)
            {
                return;
            }

            if (!DataTransferManager.IsSupported())
            {
                logger.LogError("SharingFileWindow->TryShareUri This Device does not support sharing");
                return;
            }

            IntPtr hwnd = winUISyncProvider.GetHwnd();
            Guid transferManagerId = Guid.Parse("a5caee9b-8708-49d1-8d36-67d25a8da00c");
            var transferManager = DataTransferManager.FromAbi(DataTransferManager.As<IDataTransferManagerInterop>().GetForWindow(hwnd, ref transferManagerId));
            TypedEventHandler<DataTransferManager, DataRequestedEventArgs> dataRequestedValue = null;
            dataRequestedValue = new TypedEventHandler<DataTransferManager, DataRequestedEventArgs>((DataTransferManager dtm, DataRequestedEventArgs args) =>
            {
                var request = args.Request;
                request.Data.Properties.Title = string.IsNullOrWhiteSpace(title) ? uri.ToString() : title;
                request.Data.Properties.Description = string.IsNullOrWhiteSpace(description) ? uri.ToString() : description;
                request.Data.SetWebLink(uri);
                // The URI is set both as a web link and as plain text, so targets that accept
                // either format receive it.
                request.Data.SetText(uri.ToString());
                if (dataRequestedValue != null)
                {
                    transferManager.DataRequested -= dataRequestedValue;
                }
            });
            transferManager.DataRequested += dataRequestedValue;

            SetForegroundWindow(hwnd);
            DataTransferManager.As<IDataTransferManagerInterop>().ShowShareUIForWindow(hwnd);
        }

        /// <summary>
        /// Attached in TryShareFile alongside TargetApplicationChosen; the shared data itself is
        /// set only by the DataRequested handler.
        /// </summary>
        private void TransferManager_ShareProvidersRequested(DataTransferManager sender, ShareProvidersRequestedEventArgs args)
        {

        }

        private void TransferManager_TargetApplicationChosen(DataTransferManager sender, TargetApplicationChosenEventArgs args)
        {

        }
    }
}
