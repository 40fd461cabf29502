namespace LanviTix.WinUI.Core.Classes;

/// <summary>
/// Host capability snapshot gathered at startup: Windows build and version label,
/// Insider channel, virtual machine state, and the system manufacturer and product name.
/// </summary>
public sealed class StartupEnvironmentInfo
{
	/// <summary>
	/// Zero means the build was not read. The string fields use "Unknown" for the same case.
	/// </summary>
	public ulong WindowsBuild { get; init; }
	public string WindowsVersionLabel { get; init; } = "Unknown";
	public string InsiderChannelDisplay { get; init; } = "Unknown";
	public string VirtualMachineDisplay { get; init; } = "Unknown";

	/// <summary>
	/// System manufacturer text ("Unknown" = not retrieved).
	/// </summary>
	public string SystemManufacturer { get; init; } = "Unknown";

	/// <summary>
	/// System product name text ("Unknown" = not retrieved).
	/// </summary>
	public string SystemProductName { get; init; } = "Unknown";

	public bool IsUnsupportedInsiderBuild { get; init; }
	public bool IsVirtualMachine { get; init; }

	/// <summary>
	/// True when the environment is not recommended: an unsupported Insider
	/// build, or a virtual machine.
	/// </summary>
	public bool ShouldWarn => IsUnsupportedInsiderBuild || IsVirtualMachine;
}
