namespace LanviTix.Extensibility.Hosting.Trust;

using System.Security.Cryptography.X509Certificates;

/// <summary>
/// The pinned trust anchors for plugin signing: a signer certificate is acceptable only when both
/// its subject and its thumbprint are on this allowlist. Generic (no default) so the first-party
/// specifics live in <see cref="AcmePluginTrust"/>; tests pass their own lists.
/// </summary>
public sealed class PluginTrustAnchors
{
    private readonly HashSet<string> _allowedSubjects;
    private readonly HashSet<string> _allowedThumbprints;

    public PluginTrustAnchors(
        IEnumerable<string> allowedSubjects,
        IEnumerable<string> allowedThumbprints)
    {
        _allowedSubjects = new HashSet<string>(allowedSubjects, StringComparer.Ordinal);
        _allowedThumbprints = new HashSet<string>(
            allowedThumbprints.Select(NormalizeThumbprint), StringComparer.Ordinal);
    }

    public bool IsAllowed(X509Certificate2 signer, out string detail)
    {
        bool subjectAllowed = _allowedSubjects.Contains(signer.Subject);
        bool thumbprintAllowed = _allowedThumbprints.Contains(NormalizeThumbprint(signer.Thumbprint));

        if (subjectAllowed && thumbprintAllowed)
        {
            detail = string.Empty;
            return true;
        }

        detail = (subjectAllowed, thumbprintAllowed) switch
        {
            (false, false) =>
                $"signer \"{signer.Subject}\" (thumbprint {signer.Thumbprint}) is not a pinned subject and not on the thumbprint allowlist",
            (false, true) =>
                $"signer \"{signer.Subject}\" is not a pinned subject",
            _ =>
                $"signer \"{signer.Subject}\" thumbprint {signer.Thumbprint} is not on the allowlist (certificate renewal without an allowlist update?)",
        };
        return false;
    }

    /// <summary>
    /// Thumbprints arrive in several spellings (space-separated, upper/lower);
    /// compare them in one canonical form.
    /// </summary>
    private static string NormalizeThumbprint(string thumbprint) =>
        thumbprint.Replace(" ", string.Empty).ToUpperInvariant();
}
