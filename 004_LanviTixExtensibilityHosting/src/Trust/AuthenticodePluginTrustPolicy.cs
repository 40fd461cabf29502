/*
 * Decides whether a plugin directory may be loaded by collecting every .dll and .exe under it,
 * including subdirectories, sorting them case-insensitively and running each one through the
 * injected verifier and pin set. VerifyDirectoryAsync moves the synchronous scan onto the thread
 * pool. VerifyDirectory gathers per-file failures, and VerifyFile applies its checks in a fixed
 * order: signature, signer extraction, code-signing chain, then allowlist. It returns the first
 * check that fails. The subject and thumbprint of the first file to pass are threaded through by
 * ref and reported on the result. An enumeration error yields a single DirectoryUnreadable failure
 * instead of a per-file scan.
 */
namespace LanviTix.Extensibility.Hosting.Trust;

using System.Security.Cryptography.X509Certificates;

/// <summary>
/// The production <see cref="IPluginTrustPolicy"/>: a plugin directory is trusted only when
/// <b>every</b> DLL and executable in it verifies through an <see cref="IAuthenticodeVerifier"/>
/// and pins to a <see cref="PluginTrustAnchors"/> set; a single failing file refuses the whole
/// directory. A directory with no such files is trivially trusted.
/// </summary>
public sealed class AuthenticodePluginTrustPolicy : IPluginTrustPolicy
{
    // Executables are verified alongside the DLLs.
    private static readonly string[] VerifiedExtensions = [".dll", ".exe"];

    /// <summary>
    /// Pin set consulted last in VerifyFile, only after the verifier's own checks have passed.
    /// </summary>
    private readonly PluginTrustAnchors _anchors;
    /// <summary>
    /// Supplies per-file signature, signer certificate and chain results; this class only
    /// interprets them.
    /// </summary>
    private readonly IAuthenticodeVerifier _verifier;
    /// <summary>
    /// Optional sink; when null, both Log and LogError do nothing.
    /// </summary>
    private readonly Action<string>? _log;

    public AuthenticodePluginTrustPolicy(
        PluginTrustAnchors anchors,
        IAuthenticodeVerifier verifier,
        Action<string>? log = null)
    {
        _anchors = anchors;
        _verifier = verifier;
        _log = log;
    }

    /// <inheritdoc />
    public Task<PluginTrustResult> VerifyDirectoryAsync(
        string pluginDirectory,
        CancellationToken cancellationToken = default) =>
        Task.Run(() => VerifyDirectory(pluginDirectory, cancellationToken), cancellationToken);

    /// <summary>
    /// Checks the token before each file, so cancellation throws OperationCanceledException instead
    /// of returning a partial result.
    /// </summary>
    private PluginTrustResult VerifyDirectory(string pluginDirectory, CancellationToken cancellationToken)
    {
        List<PluginTrustFailure> failures = [];
        List<string> verified = [];

        string[] files;
        try
        {
            // The recursive walk reaches binaries nested anywhere in the plugin tree, and the
            // extension match ignores case, so ".DLL" counts. Sorting fixes the order of
            // VerifiedFiles and Failures, and it decides which file's signer is reported.
            files =
            [
                .. Directory
                    .EnumerateFiles(pluginDirectory, "*", SearchOption.AllDirectories)
                    .Where(f => VerifiedExtensions.Contains(
                        Path.GetExtension(f), StringComparer.OrdinalIgnoreCase))
                    .Order(StringComparer.OrdinalIgnoreCase),
            ];
        }
        catch (Exception exception) when (exception is IOException or UnauthorizedAccessException)
        {
            // Only IOException and UnauthorizedAccessException become a refused result; any other
            // exception escapes to the caller.
            PluginTrustFailure unreadable = new(
                pluginDirectory,
                PluginTrustFailureReason.DirectoryUnreadable,
                exception.Message);
            Log($"trust gate: cannot enumerate \"{pluginDirectory}\": {exception.Message}");
            return new PluginTrustResult
            {
                IsTrusted = false,
                VerifiedFiles = [],
                Failures = [unreadable],
            };
        }

        // Both stay null until some file passes every check, so a refused or empty directory
        // reports no signer.
        string? signerSubject = null;
        string? signerThumbprint = null;

        foreach (string file in files)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Later files are still checked after a failure, so Failures lists every refused file,
            // not just the first.
            PluginTrustFailure? failure = VerifyFile(
                file, ref signerSubject, ref signerThumbprint);
            if (failure is null)
            {
                verified.Add(file);
                continue;
            }

            failures.Add(failure);
            LogError($"trust gate: \"{file}\" REFUSED — {failure.Reason}: {failure.Detail}");
        }

        // A directory with no .dll or .exe files has zero failures and is trusted with an empty
        // VerifiedFiles.
        bool trusted = failures.Count == 0;
        Log(trusted
            ? $"trust gate: \"{pluginDirectory}\" trusted ({verified.Count} file(s) verified)"
            : $"trust gate: \"{pluginDirectory}\" REFUSED ({failures.Count} failure(s) across {files.Length} file(s))");

        return new PluginTrustResult
        {
            IsTrusted = trusted,
            VerifiedFiles = verified,
            Failures = failures,
            SignerSubject = signerSubject,
            SignerThumbprint = signerThumbprint,
        };
    }

    /// <summary>
    /// Returns null on success, otherwise the first failed check. The using statement disposes the
    /// signer certificate on every return path, taking the ownership the result record hands over.
    /// Only its Subject and Thumbprint strings outlive the call.
    /// </summary>
    private PluginTrustFailure? VerifyFile(
        string file,
        ref string? signerSubject,
        ref string? signerThumbprint)
    {
        AuthenticodeVerificationResult result = _verifier.Verify(file);
        using X509Certificate2? signer = result.SignerCertificate;

        // When the verifier gives no Detail, the failure text falls back to the raw status as
        // eight hex digits.
        if (!result.SignatureValid)
        {
            return new PluginTrustFailure(
                file,
                PluginTrustFailureReason.MissingOrInvalidSignature,
                result.Detail ?? $"WinVerifyTrust status 0x{result.TrustStatus:X8}");
        }

        if (signer is null)
        {
            return new PluginTrustFailure(
                file,
                PluginTrustFailureReason.SignerCertificateUnreadable,
                result.Detail ?? "signer certificate could not be extracted");
        }

        if (!result.ChainValidForCodeSigning)
        {
            return new PluginTrustFailure(
                file,
                PluginTrustFailureReason.CertificateChainInvalid,
                result.Detail ?? "certificate chain is not valid for code signing");
        }

        // Both the subject and the thumbprint must be pinned; allowlistDetail says which of them
        // missed.
        if (!_anchors.IsAllowed(signer, out string allowlistDetail))
        {
            return new PluginTrustFailure(
                file, PluginTrustFailureReason.SignerNotAllowed, allowlistDetail);
        }

        // ??= keeps the first passing file's signer. For example, if a.dll and b.dll both pass,
        // the values come from a.dll, even if b.dll was signed by another pinned certificate.
        signerSubject ??= signer.Subject;
        signerThumbprint ??= signer.Thumbprint;
        return null;
    }

    private void Log(string message) => _log?.Invoke($"[{nameof(AuthenticodePluginTrustPolicy)}] {message}");

    private void LogError(string message) =>
        _log?.Invoke($"ERR [{nameof(AuthenticodePluginTrustPolicy)}] {message}");
}
