using LanviTix.WinUI.Core.Models.EdgeTicket;
using LanviTix.WinUI.Core.MSAuth;
using LanviTix.WinUI.Services.Models.Registration;

namespace LanviTix.WinUI.Core.Interfaces.IdentityServices;

/// <summary>
/// Registers the device and its products with the licensing hub.
/// </summary>
public interface IDeviceRegistrationService
{
	Task<bool> IsDeviceRegisteredAsync();

	/// <summary>
	/// Indicates if all products the badge is allowed to have are registered
	/// </summary>
	bool AreProductsRegistered { get; }

	/// <summary>
	/// Performs Acme device registration if it has not been registered since the last install
	/// </summary>
	/// <returns>True if Acme device registration was performed for this install.  False otherwise.</returns>
	Task<bool> CheckAcmeRegistrationAsync(bool forceRegisterInstall = false);

	/// <summary>
	/// Requests the license cache manager to check license validity and registers the device with Acme.  If the device was previously registered, forceRegister will force an Acme registration even if it has already been performed.
	/// </summary>
	/// <param name="forceRegister">True to force Acme device registration.  False otherwise.</param>
	/// <returns>Indicates if Acme device registration was performed.  Will return false if the product is disabled by the license cache manager.</returns>
	Task RegisterProductsAsync(bool forceRegister = false);

	/// <summary>
	/// Clear Acme registration and re-register product
	/// </summary>
	Task<bool> ClearAndReregisterDeviceAsync(bool forceRegisterInstall = false);

	/// <summary>
	/// Requests the licensing information from the license hub
	/// </summary>
	Task<IEnumerable<string>> GetLicensesFromAcmeServersAsync();

	/// <summary>
	/// Generates new registration request (token) and registers with Hub
	/// </summary>
	Task ReRegisterForMsalSigninAsync(UserAcmeMsalInfo uami);

	/// <summary>
	/// Tells listeners about the current licenses.
	/// </summary>
	Task NotifyOfLicensesAsync();

	HubEndpoints HubEndpoints { get; }

	/// <summary>
	/// Cached ticket information; pass true for forceRefresh to fetch it again.
	/// </summary>
	Task<EdgeTicketInfo> GetEdgeTicketInfoAsync(bool forceRefresh = false);
}
