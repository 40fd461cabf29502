/*
 * Holds a user's bearer token and sign-in ids as a JSON-serialisable record. String ids are parsed
 * into Guids by one shared helper, IsValid and HasSameAccountAs judge the result, and the
 * CreateSimilarWith methods return altered copies through with expressions instead of changing the
 * instance.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.MSAuth;

public record UserAcmeMsalInfo
{
	public UserAcmeMsalInfo()
	{
		BearerToken = null;
		AuthSdkUid = Guid.Empty;
		Claims_AccountId = Guid.Empty;
		LoginEmail = null;
		TenantId = System.Guid.Empty;
	}

	public UserAcmeMsalInfo(string bearerToken, string authSdkUid, string accountId_ObjectId, string loginEmail, string tenantId )
	{
		BearerToken = bearerToken;
		LoginEmail = loginEmail;

		// The returned flags are ignored: an id that fails to parse is stored as Guid.Empty, which
		// makes IsValid false when it is the account or SDK id.
		TrySetAuthSdkUid(authSdkUid);
		TrySetAccountId(accountId_ObjectId);
		TrySetTenantId(tenantId);
	}

	/// <summary>
	/// The attribute lets Newtonsoft.Json use these private setters when deserialising.
	/// </summary>
	[JsonProperty]
	public string BearerToken { get; private set; }

	[JsonProperty]
	public Guid AuthSdkUid { get; private set; }

	[JsonProperty]
	public Guid Claims_AccountId { get; private set; }

	[JsonProperty]
	public Guid TenantId { get; private set; }
	[JsonProperty]

	public string LoginEmail { get; private set; }

	public bool TrySetAuthSdkUid(string input) =>
		TrySetGuid(input, x => AuthSdkUid = x);

	public bool TrySetAccountId(string input) =>
		TrySetGuid(input, x => Claims_AccountId = x);

	public bool TrySetTenantId(string input) =>
		TrySetGuid(input, x => TenantId = x);

	/// <summary>
	/// Writes through the callback on failure too, so a bad input replaces any earlier value:
	/// TrySetTenantId("abc") sets TenantId to Guid.Empty and returns false.
	/// </summary>
	private bool TrySetGuid(string input, Action<Guid> target)
	{
		var success = Guid.TryParse(input, out Guid parsed);
		if (success)
			target(parsed);
		else
			target(Guid.Empty);

		return success;
	}

	public bool	IsValid => 
		string.IsNullOrWhiteSpace(BearerToken) == false &&
		AuthSdkUid != Guid.Empty &&
		Claims_AccountId != Guid.Empty;

	/// <summary>
	/// Ignores BearerToken and LoginEmail, so a copy from CreateSimilarWithBearerToken still counts
	/// as the same account, unlike record equality, which compares every property.
	/// </summary>
	public bool HasSameAccountAs(UserAcmeMsalInfo other)
	{
		return other != null && 
			IsValid == other.IsValid &&
			AuthSdkUid == other.AuthSdkUid &&
			Claims_AccountId == other.Claims_AccountId &&
			TenantId == other.TenantId;
	}

	public UserAcmeMsalInfo CreateSimilarWithBearerToken(string bearerToken) =>
		this with
		{
			BearerToken = bearerToken,
		};

	public UserAcmeMsalInfo CreateSimilarWithAuthSdkUid(string authSdkUid)
	{
		Guid authSdkUidGuid = Guid.Empty;
		TrySetGuid(authSdkUid, x => authSdkUidGuid = x);

		return this with
		{
			AuthSdkUid = authSdkUidGuid,
		};
	}

	public UserAcmeMsalInfo CreateSimilarWithClaims_AccountId(string claimsAccountId)
	{
		Guid claimsAccountIdGUID = Guid.Empty;
		TrySetGuid(claimsAccountId, x => claimsAccountIdGUID = x);

		return this with
		{
			Claims_AccountId = claimsAccountIdGUID,
		};
	}

	public UserAcmeMsalInfo CreateSimilarWithTenantId(string tenantId)
	{
		Guid tenantIdGUID = Guid.Empty;
		TrySetGuid(tenantId, x => tenantIdGUID = x);

		return this with
		{
			TenantId = tenantIdGUID,
		};
	}

	public UserAcmeMsalInfo CreateSimilarWithLoginEmail(string loginEmail) =>
		this with
		{
			LoginEmail = loginEmail,
		};
}
