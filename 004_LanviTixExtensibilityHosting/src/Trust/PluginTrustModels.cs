namespace LanviTix.Extensibility.Hosting.Trust;

/// <summary>
/// Package-level trust decision for one plugin directory. Trust is atomic per directory: any
/// failing file refuses the whole directory.
/// </summary>
public sealed class PluginTrustResult
{
    /// <summary>
    /// True when every verified file in the directory passed signature, chain and pin checks.
    /// A directory with no such files is trivially trusted.
    /// </summary>
    public required bool IsTrusted { get; init; }

    /// <summary>
    /// Files that verified, in the order they were checked.
    /// </summary>
    public required IReadOnlyList<string> VerifiedFiles { get; init; }

    /// <summary>
    /// Why the directory was refused, when it was: one entry per specific problem.
    /// </summary>
    public required IReadOnlyList<PluginTrustFailure> Failures { get; init; }

    /// <summary>Subject of the first signing certificate among the verified files; null when none.</summary>
    public string? SignerSubject { get; init; }

    /// <summary>Thumbprint of the first signing certificate among the verified files; null when none.</summary>
    public string? SignerThumbprint { get; init; }
}

/// <summary>
/// One specific reason a plugin directory was refused — logged individually per file.
/// </summary>
/// <param name="FilePath">The file (or directory) that failed the check.</param>
/// <param name="Reason">Machine-readable category.</param>
/// <param name="Detail">Human-readable explanation (native status text, signer mismatch, …).</param>
public sealed record PluginTrustFailure(string FilePath, PluginTrustFailureReason Reason, string Detail);

/// <summary>Why a specific file failed the per-file verification in <see cref="PluginTrustResult"/>.</summary>
public enum PluginTrustFailureReason
{
    /// <summary><c>WinVerifyTrust</c> reported no valid Authenticode signature (unsigned, tampered, …).</summary>
    MissingOrInvalidSignature,

    /// <summary>The signature was present and otherwise valid but the signer certificate could not be extracted.</summary>
    SignerCertificateUnreadable,

    /// <summary>The signer parses but its subject/thumbprint is not on the pinned allowlist.</summary>
    SignerNotAllowed,

    /// <summary>The certificate chain is not valid for code signing.</summary>
    CertificateChainInvalid,

    /// <summary>The package directory could not be enumerated for per-file checks.</summary>
    DirectoryUnreadable,
}
