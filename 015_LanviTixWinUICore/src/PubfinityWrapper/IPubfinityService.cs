/*
 * Ad-container service that is initialized with a RelativePanel and a hosting Page. It exposes
 * consent-dialog state and a consent action, and it is disposable.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace PubfinityWrapper;

public interface IPubfinityService : IDisposable
{
    void InitializePubfinity(RelativePanel adContainer, Page hostingPage);

    bool RegulationsApply { get; }

    void ConsentDialogSurface();

    Visibility ConsentDialogSurfaceButtonVisiblity { get; }

    string ConsentDialogSurfaceButtonText { get; }
}
