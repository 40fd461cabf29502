/*
 * Checks one file's Authenticode signature in two stages. WinVerifyTrustFile copies the path into
 * an unmanaged file-info block and calls WinVerifyTrust with the generic verify policy, no UI, no
 * revocation and cache-only URL retrieval. It then calls WinVerifyTrust again to close the
 * verification state. A nonzero status ends Verify with a described failure. A zero status leads
 * to extracting the signer certificate from the file and building a code-signing chain for it. The
 * result carries the status, the signer, which the caller must dispose, and the chain outcome.
 */
namespace LanviTix.Extensibility.Hosting.Trust;

using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Production <see cref="IAuthenticodeVerifier"/>: WinVerifyTrust through a WINTRUST_FILE_INFO,
/// followed by a code-signing chain build for the extracted signer certificate.
/// </summary>
/// <remarks>
/// WinVerifyTrust runs with WTD_CACHE_ONLY_URL_RETRIEVAL and without revocation checks.
/// Verification is synchronous; the Task wrapper is on <see cref="AuthenticodePluginTrustPolicy"/>.
/// </remarks>
[SupportedOSPlatform("windows")]
public sealed class WindowsAuthenticodeVerifier : IAuthenticodeVerifier
{
    // id-kp-codeSigning (szOID_PKIX_KP_CODE_SIGNING).
    private const string CodeSigningEkuOid = "1.3.6.1.5.5.7.3.3";

    // Statuses worth naming in diagnostics; every other value is carried across as raw HRESULT
    // text.
    private const int TRUST_E_NOSIGNATURE = unchecked((int)0x800B0100);
    private const int TRUST_E_BAD_DIGEST = unchecked((int)0x80096010);
    private const int CERT_E_UNTRUSTEDROOT = unchecked((int)0x800B0109);
    private const int TRUST_E_EXPLICIT_DISTRUST = unchecked((int)0x800B0111);
    private const int CERT_E_EXPIRED = unchecked((int)0x800B0101);

    // Wintrust.h constants.
    private const uint WTD_UI_NONE = 0x00000002;
    private const uint WTD_REVOKE_NONE = 0x00000000;
    private const uint WTD_CHOICE_FILE = 0x00000001;
    private const uint WTD_STATEACTION_VERIFY = 0x00000001;
    private const uint WTD_STATEACTION_CLOSE = 0x00000002;
    private const uint WTD_CACHE_ONLY_URL_RETRIEVAL = 0x00001000;

    // {00AAC56B-CD44-11D0-8CC2-00C04FC295EE} — WINTRUST_ACTION_GENERIC_VERIFY_V2.
    private static readonly Guid VerifyV2PolicyGuid =
        new(0x00AAC56B, 0xCD44, 0x11D0, 0x8C, 0xC2, 0x00, 0xC0, 0x4F, 0xC2, 0x95, 0xEE);

    // Native layouts from wintrust.h; unused pointer fields stay NULL.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WINTRUST_FILE_INFO
    {
        /// <summary>
        /// Set from Marshal.SizeOf so the native side receives the size of this layout.
        /// </summary>
        public uint cbStruct;

        /// <summary>
        /// StructureToPtr writes this as a pointer to a UTF-16 string in the unmanaged copy.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pcwszFilePath;

        /// <summary>
        /// Left zero, so only the path identifies the file.
        /// </summary>
        public nint hFile;
        public nint pgKnownSubject;
    }

    /// <summary>
    /// Passed by ref to WinVerifyTrust, so field order and widths must match the native
    /// WINTRUST_DATA; reordering them corrupts the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct WINTRUST_DATA
    {
        public uint cbStruct;

        public nint pPolicyCallbackData;
        public nint pSIPClientData;

        public uint dwUIChoice;
        public uint fdwRevocationChecks;
        public uint dwUnionChoice;

        /// <summary>
        /// Points at the unmanaged WINTRUST_FILE_INFO; this union member is the one selected by
        /// dwUnionChoice = WTD_CHOICE_FILE.
        /// </summary>
        public nint pFile;

        public uint dwStateAction;
        /// <summary>
        /// Filled by the verify call and read by the close call, which is why both calls reuse the
        /// same data instance.
        /// </summary>
        public nint hWVTStateData;
        public nint pwszURLReference;
        public uint dwProvFlags;
        public uint dwUIContext;
        public nint pSignatureSettings;
    }

    [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
    private static extern int WinVerifyTrust(nint hwnd, ref Guid pgActionID, ref WINTRUST_DATA pWVTData);

    /// <inheritdoc />
    public AuthenticodeVerificationResult Verify(string filePath)
    {
        // Any nonzero status returns at once with no certificate, so the policy reports
        // MissingOrInvalidSignature with the named description.
        int trustStatus = WinVerifyTrustFile(filePath);
        if (trustStatus != 0)
        {
            return new AuthenticodeVerificationResult(
                SignatureValid: false,
                TrustStatus: trustStatus,
                SignerCertificate: null,
                ChainValidForCodeSigning: false,
                Detail: DescribeTrustStatus(trustStatus));
        }

        X509Certificate2? signer;
        try
        {
            using X509Certificate signedCertificate = X509Certificate.CreateFromSignedFile(filePath);
            // Copies the signer into an X509Certificate2, the type the chain builder and the
            // result use; using disposes the temporary X509Certificate.
            signer = new X509Certificate2(signedCertificate);
        }
        catch (CryptographicException exception)
        {
            // Extraction failure still reports SignatureValid true, so the policy classifies it as
            // SignerCertificateUnreadable rather than as an unsigned file.
            return new AuthenticodeVerificationResult(
                SignatureValid: true,
                TrustStatus: trustStatus,
                SignerCertificate: null,
                ChainValidForCodeSigning: false,
                Detail: $"signer certificate could not be extracted: {exception.Message}");
        }

        // The signer is not disposed here; ownership passes to the caller through the result.
        bool chainValid = BuildsValidCodeSigningChain(signer, out string? chainDetail);
        return new AuthenticodeVerificationResult(
            SignatureValid: true,
            TrustStatus: trustStatus,
            SignerCertificate: signer,
            ChainValidForCodeSigning: chainValid,
            Detail: chainDetail);
    }

    /// <summary>
    /// Builds the signer's chain with code-signing application policy and no revocation check.
    /// A chain whose only problem is an expired certificate is accepted, since the signature
    /// itself already passed WinVerifyTrust.
    /// </summary>
    private static bool BuildsValidCodeSigningChain(X509Certificate2 signer, out string? detail)
    {
        using X509Chain chain = new();
        // Requiring the code-signing EKU makes Build fail for a certificate that lacks that usage.
        chain.ChainPolicy.ApplicationPolicy.Add(new Oid(CodeSigningEkuOid));

        // No revocation check: hosts must not wait on revocation endpoints that may never answer.
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;

        if (chain.Build(signer))
        {
            detail = null;
            return true;
        }

        // OR-combines the status flags of every chain element into one set for the expiry test
        // below.
        X509ChainStatusFlags status = chain
            .ChainStatus
            .Aggregate(X509ChainStatusFlags.NoError, (acc, s) => acc | s.Status);

        // For example, NotTimeValid alone masks to zero and is accepted, while
        // NotTimeValid|UntrustedRoot leaves UntrustedRoot and is refused. The NoError test keeps a
        // failed Build that reports no flags refused.
        if (status != X509ChainStatusFlags.NoError && (status & ~X509ChainStatusFlags.NotTimeValid) == 0)
        {
            detail = "signer certificate has expired since signing (timestamped signature — accepted)";
            return true;
        }

        // Lists each chain status with its trimmed text, joined by semicolons, as the refusal
        // Detail.
        detail = string.Join("; ", chain.ChainStatus.Select(s => $"{s.Status}: {s.StatusInformation.Trim()}"));
        return false;
    }

    /// <summary>
    /// Statuses without a case fall through to their hex form.
    /// </summary>
    private static string DescribeTrustStatus(int status) => status switch
    {
        TRUST_E_NOSIGNATURE => "the file is not Authenticode-signed",
        TRUST_E_BAD_DIGEST => "the file has been modified since it was signed",
        CERT_E_UNTRUSTEDROOT => "the signing certificate does not chain to a trusted root",
        TRUST_E_EXPLICIT_DISTRUST => "the signing certificate is explicitly distrusted on this machine",
        CERT_E_EXPIRED => "the signing certificate had expired and the signature carries no valid timestamp",
        _ => $"WinVerifyTrust failed with 0x{status:X8}",
    };

    /// <summary>
    /// Returns the status from the verify pass; the result of the close pass is discarded.
    /// </summary>
    private static int WinVerifyTrustFile(string filePath)
    {
        Guid action = VerifyV2PolicyGuid;

        WINTRUST_FILE_INFO fileInfo = new()
        {
            cbStruct = (uint)Marshal.SizeOf<WINTRUST_FILE_INFO>(),
            pcwszFilePath = filePath,
            hFile = 0,
            pgKnownSubject = 0,
        };

        // WINTRUST_DATA holds only a pointer, so the file info must live in unmanaged memory;
        // finally frees it even when a call throws.
        nint fileInfoPointer = Marshal.AllocHGlobal(Marshal.SizeOf<WINTRUST_FILE_INFO>());
        try
        {
            // fDeleteOld is false because the block was just allocated and holds nothing to
            // release.
            Marshal.StructureToPtr(fileInfo, fileInfoPointer, false);

            WINTRUST_DATA data = new()
            {
                cbStruct = (uint)Marshal.SizeOf<WINTRUST_DATA>(),
                dwUIChoice = WTD_UI_NONE,
                fdwRevocationChecks = WTD_REVOKE_NONE,
                dwUnionChoice = WTD_CHOICE_FILE,
                pFile = fileInfoPointer,
                dwStateAction = WTD_STATEACTION_VERIFY,
                dwProvFlags = WTD_CACHE_ONLY_URL_RETRIEVAL,
            };

            // A zero window handle, together with WTD_UI_NONE, keeps the check free of any dialog.
            int result = WinVerifyTrust(0, ref action, ref data);

            // Close the state the verify allocated.
            data.dwStateAction = WTD_STATEACTION_CLOSE;
            // Runs whatever the verify result was, so the state in hWVTStateData is released
            // before returning.
            WinVerifyTrust(0, ref action, ref data);

            return result;
        }
        finally
        {
            Marshal.FreeHGlobal(fileInfoPointer);
        }
    }
}
