using LanviTix.WinUI.Core.Interfaces.MSStoreFake;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.IdentityServices;

/// <summary>
/// Store and enterprise license state, purchase requests and change notifications.
/// </summary>
public interface ILicenseService
{
	bool IsAviationLicenseValid { get; set; }

	bool IsEnterpriseActive { get; }

	LicenseLevelType LicenseLevel { get; set; }

	LicenseDurationType PremiumLicenseDuration { get; set; }

	bool IsPremiumSubcriptionActive { get; }

	bool AreAdsActive { get; }

	Windows.Services.Store.StoreAppLicense StoreAppLicense { get; }

	/// <summary>
	/// True when the active licenses cover the given level.
	/// </summary>
	public bool IsLicenseValid(LicenseLevelType level);

	public void RebuildLicenses();

	public Task BuildActiveLicensesAsync(bool verboseLog = false);

	public Windows.Services.Store.StoreProduct GetAviationProduct();

	public Task<Windows.Services.Store.StorePurchaseStatus> RequestAviationPurchaseAsync();

	/// <summary>
	/// "durationType" option is unused.  The product stored in the constant determines the duration
	/// </summary>
	public Task<(Windows.Services.Store.StorePurchaseStatus purchaseStatus, Windows.Services.Store.StoreProduct product)> RequestStorePurchaseAsync(LicenseLevelType productKey, LicenseDurationType durationType = LicenseDurationType.None);

	public event TypedEventHandler<ILicenseService, LicenseLevelType> LicenseLevelChanged;

	List<KeyValuePair<string, IStoreLicense>> GetStoreLicenses();

	/// <summary>
	/// Set-only, so the registration service is injected after creation.
	/// </summary>
	IDeviceRegistrationService RegistrationService { set; }

	Task CheckRegisterProductsAsync();

	/// <summary>
	/// The show purchase observable will send true when the current license does not support a corresponding feature.  It will invoke dialog that act as conversion tools.  Will also send false to clear the status.
	/// </summary>
	IObservable<bool> ShowPurchaseNagObservable { get; }
	IObserver<bool> ShowPurchaseNagObserver { get; }

	/// <summary>
	/// Emits the license level each time it changes, alongside the LicenseLevelChanged event.
	/// </summary>
	IObservable<LicenseLevelType> LicenseLevelObservable { get; }
}
