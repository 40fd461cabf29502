/*
 * Groups the license, MS auth and device registration services, typed from the IdentityServices
 * namespace.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IIdentityServices {
    IdentityServices.ILicenseService LicenseService { get; }
    IdentityServices.IMSAuthService MSAuthService { get; }
    IdentityServices.IDeviceRegistrationService DeviceRegistrationService { get; }
}
