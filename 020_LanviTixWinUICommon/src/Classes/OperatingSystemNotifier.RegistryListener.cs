using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace LanviTix.WinUI.Common.Classes;

/// <summary>
/// The registry listener half of OperatingSystemNotifier: watches the per-user "Control Panel\Desktop"
/// key and runs Update after each change to its values, and once at start.
/// </summary>
public partial class OperatingSystemNotifier
{
    private const int kRegNotifyChangeLastSet = 0x4;
    private const int kRegNotifyThreadAgnostic = 0x10000000;

    private RegistryKey? _desktopKey;
    private AutoResetEvent? _desktopKeyChanged;

    [DllImport("advapi32.dll")]
    private static extern int RegNotifyChangeKeyValue(SafeRegistryHandle hKey, bool bWatchSubtree, int dwNotifyFilter, SafeWaitHandle hEvent, bool fAsynchronous);

    private void InstantiateRegistryListener()
    {
        _desktopKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", false);
        if (_desktopKey is null)
        {
            return;
        }

        _desktopKeyChanged = new AutoResetEvent(false);
        // A notification fires once; it is armed again before each re-read so no change is missed.
        ThreadPool.RegisterWaitForSingleObject(_desktopKeyChanged, (_, _) =>
        {
            ArmRegistryListener();
            Update();
        }, null, Timeout.Infinite, executeOnlyOnce: false);
        ArmRegistryListener();
        ThreadPool.QueueUserWorkItem(_ => Update());
    }

    private void ArmRegistryListener()
    {
        RegNotifyChangeKeyValue(_desktopKey!.Handle, false, kRegNotifyChangeLastSet | kRegNotifyThreadAgnostic, _desktopKeyChanged!.SafeWaitHandle, true);
    }
}
