/*
 * Returns diagnostic text in five separate sections, each as a string.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IDiagnosticInfoService {
    string StartupInfo();
    string LanviTixIdentityInfo();
    string TectonicSettingsInfo();
    string StandardDiagnosticInfo();
    string LocationInfo();
}
