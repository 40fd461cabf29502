// Off Windows a WinRT activation half-builds WinRT.WinRTModule, whose finalizer then throws and ends the test host; an uninitialised, finalizer-suppressed module in its place lets activations fail where their catch expects.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LanviTix.App.Tests;

internal static class WinRTModuleOffWindows
{
    [ModuleInitializer]
    internal static void Install()
    {
        if (OperatingSystem.IsWindows()) return;
        var type = typeof(WinRT.IObjectReference).Assembly.GetType("WinRT.WinRTModule", throwOnError: true)!;
        var module = RuntimeHelpers.GetUninitializedObject(type);
        GC.SuppressFinalize(module);
        type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, module);
    }
}
