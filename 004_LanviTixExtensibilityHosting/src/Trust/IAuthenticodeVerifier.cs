namespace LanviTix.Extensibility.Hosting.Trust;

/// <summary>
/// Seam over the Windows Authenticode signature-verification primitive
/// (<c>WinVerifyTrust</c> / <c>System.Security.Cryptography.X509Certificates.X509Certificate2.CreateFromSignedFile</c>)
/// so the trust policy can be exercised without a real Authenticode-signed file or certificate
/// chain on the test machine — those are slow and not reproducible across machines.
/// </summary>
/// <remarks>
/// This is deliberately one blocking call rather than an async seam: signature verification is
/// a leaf operation run off the caller's hot path (see <see cref="FileSystemAuthenticodeVerifier"/>).
/// </remarks>
public interface IAuthenticodeVerifier
{
    /// <summary>
    /// Blocking and synchronous by design; callers that must not block should run it on a worker
    /// thread.
    /// </summary>
    AuthenticodeVerificationResult Verify(string filePath);
}
