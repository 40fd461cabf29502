/*
 * Declares the identity contract: sign-in and sign-in check as bools, sign-out, password reset,
 * marking for deletion, and three ways to get a token for a scope.
 */
namespace LanviTix.WinUI.Core.Interfaces.IdentityServices;

public interface IMSAuthService
{
    Task<bool> SignInAsync();

    Task SignOutAsync();

    Task<bool> IsSignedInAsync();

    Task ResetPasswordAsync();

    Task MarkForDeletionAsync();

    Task<string> GetAccessTokenForScopeAsync(string scope);

    Task<string> ForceRefreshAccessTokenForScopeAsync(string scope);

    Task<string> AcquireNewAccessTokenForScopeAsync(string scope);
}
