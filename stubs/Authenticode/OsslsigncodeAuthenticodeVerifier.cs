// Stand-in (Linux) for WinVerifyTrust: an IAuthenticodeVerifier over the osslsigncode command
// (Debian/Ubuntu package "osslsigncode"), so AuthenticodePluginTrustPolicy keeps checking plug-in
// signatures where WindowsAuthenticodeVerifier cannot run. It fills AuthenticodeVerificationResult
// as WindowsAuthenticodeVerifier does, with WinVerifyTrust's status codes.
namespace LanviTix.Stubs.Authenticode;

using System.ComponentModel;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using LanviTix.Extensibility.Hosting.Trust;

/// <summary>
/// <see cref="IAuthenticodeVerifier"/> for Linux: <c>osslsigncode extract-signature</c> reads the
/// embedded PKCS#7 signature (its signer is the leaf certificate), <c>osslsigncode verify</c> checks
/// it against the file's hash, and an <see cref="X509Chain"/> build checks the signer for code signing.
/// </summary>
/// <remarks>
/// Roots: a CA-issued signer must chain to the system's roots, as on Windows. A self-signed signer
/// (such as the certificate <c>sign-plugins.sh</c> makes) is its own root, for osslsigncode
/// (<c>-CAfile</c>) and for the chain build (custom trust store) alike, where Windows would need it in
/// the machine's root store. Whether that signer is acceptable is decided by the pins in
/// <see cref="PluginTrustAnchors"/>, not here. No revocation checks.
/// </remarks>
public sealed class OsslsigncodeAuthenticodeVerifier : IAuthenticodeVerifier
{
    // id-kp-codeSigning.
    private const string CodeSigningEkuOid = "1.3.6.1.5.5.7.3.3";

    // WinVerifyTrust statuses, so TrustStatus reads as it does on Windows.
    private const int TRUST_E_PROVIDER_UNKNOWN = unchecked((int)0x800B0001);
    private const int TRUST_E_NOSIGNATURE = unchecked((int)0x800B0100);
    private const int TRUST_E_BAD_DIGEST = unchecked((int)0x80096010);
    private const int CERT_E_UNTRUSTEDROOT = unchecked((int)0x800B0109);
    private const int TRUST_E_FAIL = unchecked((int)0x800B010B);

    /// <inheritdoc />
    public AuthenticodeVerificationResult Verify(string filePath)
    {
        DirectoryInfo work = Directory.CreateTempSubdirectory("lanvitix-authenticode-");
        try
        {
            return Verify(filePath, work.FullName);
        }
        catch (Win32Exception exception)
        {
            return Failed(TRUST_E_PROVIDER_UNKNOWN,
                $"osslsigncode could not be started (install the osslsigncode package): {exception.Message}");
        }
        finally
        {
            work.Delete(recursive: true);
        }
    }

    private static AuthenticodeVerificationResult Verify(string filePath, string work)
    {
        string signaturePem = Path.Combine(work, "signature.pem");
        (int exit, string output) = Osslsigncode("extract-signature", "-pem", "-in", filePath, "-out", signaturePem);
        if (exit != 0)
        {
            return Failed(TRUST_E_NOSIGNATURE, $"the file is not Authenticode-signed ({Reason(output)})");
        }

        SignedCms signature = new();
        X509Certificate2? signer = null;
        string? signerDetail = null;
        try
        {
            string pem = File.ReadAllText(signaturePem);
            signature.Decode(Convert.FromBase64String(pem[PemEncoding.Find(pem).Base64Data]));
            X509Certificate2 embedded = signature.SignerInfos[0].Certificate
                ?? throw new CryptographicException("the signature carries no signer certificate");
            signer = X509CertificateLoader.LoadCertificate(embedded.RawData);
        }
        catch (Exception exception) when (exception is CryptographicException or FormatException or ArgumentException)
        {
            signerDetail = $"signer certificate could not be extracted: {exception.Message}";
        }

        bool selfSigned = signer is not null && signer.SubjectName.RawData.AsSpan().SequenceEqual(signer.IssuerName.RawData);
        List<string> verify = ["verify", "-in", filePath];
        if (selfSigned)
        {
            string root = Path.Combine(work, "signer.pem");
            File.WriteAllText(root, signer!.ExportCertificatePem());
            verify.AddRange(["-CAfile", root]);
        }

        (exit, output) = Osslsigncode([.. verify]);
        if (exit != 0)
        {
            signer?.Dispose();
            return output switch
            {
                _ when Regex.IsMatch(output, "Calculated message digest.*MISMATCH") =>
                    Failed(TRUST_E_BAD_DIGEST, "the file has been modified since it was signed"),
                _ when output.Contains("unable to get local issuer certificate") || output.Contains("self-signed certificate") =>
                    Failed(CERT_E_UNTRUSTEDROOT, "the signing certificate does not chain to a trusted root"),
                _ => Failed(TRUST_E_FAIL, $"osslsigncode verify failed: {Reason(output)}"),
            };
        }

        if (signer is null)
        {
            return new AuthenticodeVerificationResult(
                SignatureValid: true,
                TrustStatus: 0,
                SignerCertificate: null,
                ChainValidForCodeSigning: false,
                Detail: signerDetail);
        }

        bool chainValid = BuildsValidCodeSigningChain(signer, selfSigned, signature.Certificates, out string? chainDetail);
        return new AuthenticodeVerificationResult(
            SignatureValid: true,
            TrustStatus: 0,
            SignerCertificate: signer,
            ChainValidForCodeSigning: chainValid,
            Detail: chainDetail);
    }

    /// <summary>
    /// As on Windows: the signer must name the code-signing EKU and build a chain for it (no
    /// revocation check); a chain whose only problem is an expired certificate is accepted.
    /// </summary>
    private static bool BuildsValidCodeSigningChain(
        X509Certificate2 signer, bool selfSigned, X509Certificate2Collection embedded, out string? detail)
    {
        bool codeSigningEku = signer.Extensions.OfType<X509EnhancedKeyUsageExtension>()
            .Any(e => e.EnhancedKeyUsages[CodeSigningEkuOid] is not null);
        if (!codeSigningEku)
        {
            detail = "signer certificate does not carry the code-signing EKU";
            return false;
        }

        using X509Chain chain = new();
        chain.ChainPolicy.ApplicationPolicy.Add(new Oid(CodeSigningEkuOid));
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.ChainPolicy.ExtraStore.AddRange(embedded);
        if (selfSigned)
        {
            chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            chain.ChainPolicy.CustomTrustStore.Add(signer);
        }

        if (chain.Build(signer))
        {
            detail = null;
            return true;
        }

        X509ChainStatusFlags status = chain
            .ChainStatus
            .Aggregate(X509ChainStatusFlags.NoError, (acc, s) => acc | s.Status);

        if (status != X509ChainStatusFlags.NoError && (status & ~X509ChainStatusFlags.NotTimeValid) == 0)
        {
            detail = "signer certificate has expired since signing (accepted, as on Windows)";
            return true;
        }

        detail = string.Join("; ", chain.ChainStatus.Select(s => $"{s.Status}: {s.StatusInformation.Trim()}"));
        return false;
    }

    private static AuthenticodeVerificationResult Failed(int status, string detail) =>
        new(SignatureValid: false, TrustStatus: status, SignerCertificate: null, ChainValidForCodeSigning: false, Detail: detail);

    // osslsigncode's own words for a failure: its error lines, else its last line.
    private static string Reason(string output)
    {
        string[] lines = output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string[] errors = [.. lines.Where(l => l.Contains("rror") || (l.Contains("signature", StringComparison.OrdinalIgnoreCase) && !l.StartsWith("Number of")))];
        return string.Join("; ", errors.Length > 0 ? errors : lines.TakeLast(1));
    }

    private static (int Exit, string Output) Osslsigncode(params string[] arguments)
    {
        ProcessStartInfo start = new("osslsigncode")
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        foreach (string argument in arguments)
        {
            start.ArgumentList.Add(argument);
        }

        using Process process = Process.Start(start)!;
        Task<string> error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output + error.Result);
    }
}
