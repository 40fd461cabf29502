namespace LanviTix.Extensibility.Hosting.Trust;

using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Outcome of Authenticode-verifying one file via <see cref="IAuthenticodeVerifier.Verify"/>.
/// </summary>
/// <param name="SignatureValid">
/// True when <c>WinVerifyTrust</c> reported the embedded Authenticode signature valid against its
/// hash. False for unsigned, tampered, and <c>TRUST_E_NOSIGNATURE</c>-style results.
/// </param>
/// <param name="TrustStatus">
/// The raw <c>WinVerifyTrust</c> status (0 == valid). Carried verbatim so a failure can cite the
/// exact native reason (<c>TRUST_E_BAD_DIGEST</c>, <c>CERT_E_UNTRUSTEDROOT</c>, …).
/// </param>
/// <param name="SignerCertificate">
/// The signer's leaf certificate, or null when none could be extracted. Ownership passes to the
/// caller, who is responsible for disposing it.
/// </param>
/// <param name="ChainValidForCodeSigning">
/// True when the signer certificate builds a chain whose application policies include the
/// code-signing EKU. A valid signature by a non-code-signing certificate must still be refused.
/// </param>
/// <param name="Detail">Human-readable reason for a false result, for logs; otherwise null.</param>
public sealed record AuthenticodeVerificationResult(
    bool SignatureValid,
    int TrustStatus,
    X509Certificate2? SignerCertificate,
    bool ChainValidForCodeSigning,
    string? Detail);
