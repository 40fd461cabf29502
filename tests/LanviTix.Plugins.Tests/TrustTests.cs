/*
 * Checks AuthenticodePluginTrustPolicy on real signed and unsigned plug-in folders. Each folder
 * holds a copy of the trust library's assembly as Plugin.dll. Sign locates sign-plugins.sh by
 * searching up from the test binaries and runs it with a named certificate folder under _root. The
 * script prints subject and thumbprint lines, which become the allowlist pins passed to Policy.
 * Run executes each external command, fails the test on a non-zero exit or after two minutes, and
 * returns its stdout. Each test has its own temp root, which Dispose deletes.
 */
namespace LanviTix.Plugins.Tests;

using System.Diagnostics;
using LanviTix.Extensibility.Hosting.Trust;
using LanviTix.Stubs.Authenticode;
using Xunit;

// The trust gate as it runs here: AuthenticodePluginTrustPolicy over the osslsigncode verifier
// (stubs/Authenticode), plug-in folders signed by stubs/Authenticode/sign-plugins.sh.
// Needs openssl and osslsigncode; without them these tests fail.
public sealed class TrustTests : IDisposable
{
    /// <summary>
    /// CreateTempSubdirectory makes a uniquely named folder, so tests running in parallel never
    /// share files.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("lanvitix-trust-").FullName;

    public void Dispose() => Directory.Delete(_root, recursive: true);

    [Fact]
    public async Task Signed_folder_pinned_to_its_certificate_is_trusted()
    {
        string plugin = PluginFolder();
        (string subject, string thumbprint) = Sign("pinned", plugin);

        PluginTrustResult result = await Policy(subject, thumbprint).VerifyDirectoryAsync(plugin);

        // The assertion message joins the failure details, so a refused folder shows why it was
        // refused.
        Assert.True(result.IsTrusted, string.Join("; ", result.Failures.Select(f => f.Detail)));
        // Plugin.dll is the only file in the folder, so it is the only verified file.
        Assert.Equal([Path.Combine(plugin, "Plugin.dll")], result.VerifiedFiles);
        Assert.Equal((subject, thumbprint), (result.SignerSubject, result.SignerThumbprint));
    }

    [Theory]
    [InlineData("unsigned", PluginTrustFailureReason.MissingOrInvalidSignature, "not Authenticode-signed")]
    [InlineData("other signer", PluginTrustFailureReason.SignerNotAllowed, "not on the allowlist")]
    [InlineData("no code-signing EKU", PluginTrustFailureReason.CertificateChainInvalid, "code-signing EKU")]
    public async Task Unsigned_foreign_or_non_code_signing_plugin_is_refused(
        string how, PluginTrustFailureReason reason, string detail)
    {
        string plugin = PluginFolder();
        string dll = Path.Combine(plugin, "Plugin.dll");
        (string subject, string thumbprint) = Sign("pinned");
        // "unsigned" has no case here, so its dll stays unsigned.
        switch (how)
        {
            case "other signer":
                Sign("other", plugin); // same subject, another key and thumbprint
                break;
            case "no code-signing EKU":
                // A self-signed certificate from plain `openssl req` carries no code-signing
                // extended key usage. Signing with it is expected to fail as
                // CertificateChainInvalid.
                string key = Path.Combine(_root, "noeku.key"), cert = Path.Combine(_root, "noeku.pem");
                Run("openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=No EKU",
                    "-keyout", key, "-out", cert);
                // osslsigncode writes a new file, which then replaces the original dll.
                Run("osslsigncode", "sign", "-certs", cert, "-key", key, "-in", dll, "-out", dll + ".signed");
                File.Move(dll + ".signed", dll, overwrite: true);
                break;
        }

        PluginTrustResult result = await Policy(subject, thumbprint).VerifyDirectoryAsync(plugin);

        Assert.False(result.IsTrusted);
        // Exactly one failure is expected, and it must be for the dll itself.
        PluginTrustFailure failure = Assert.Single(result.Failures);
        Assert.Equal((dll, reason), (failure.FilePath, failure.Reason));
        Assert.Contains(detail, failure.Detail);
    }

    /// <summary>
    /// Both subject and thumbprint are pinned. The other-signer case shares the subject but not the
    /// thumbprint, so it fails as SignerNotAllowed.
    /// </summary>
    private static AuthenticodePluginTrustPolicy Policy(string subject, string thumbprint) =>
        new(new PluginTrustAnchors([subject], [thumbprint]), new OsslsigncodeAuthenticodeVerifier());

    // A plug-in folder holding one real, unsigned .NET assembly.
    private string PluginFolder()
    {
        string folder = Directory.CreateDirectory(Path.Combine(_root, "plugin")).FullName;
        // Copying the trust library's own assembly gives the folder a real .NET file to sign.
        File.Copy(typeof(AuthenticodePluginTrustPolicy).Assembly.Location, Path.Combine(folder, "Plugin.dll"));
        return folder;
    }

    // Runs sign-plugins.sh with a certificate kept under this test's folder; returns the pins it prints.
    private (string Subject, string Thumbprint) Sign(string certificate, params string[] folders)
    {
        string script = FindUp(AppContext.BaseDirectory, Path.Combine("stubs", "Authenticode", "sign-plugins.sh"));
        string output = Run("bash", [script, "--cert-dir", Path.Combine(_root, certificate), .. folders]);
        // Finds the single line starting with "name=" and returns the text after the '='. Single
        // throws if the script printed none or several.
        string Value(string name) => output.Split('\n').Single(l => l.StartsWith(name + "=", StringComparison.Ordinal))[(name.Length + 1)..];
        return (Value("subject"), Value("thumbprint"));
    }

    /// <summary>
    /// Walks up parent directories until the relative path exists. TrimEnd makes a trailing
    /// separator move to the real parent, and at the root GetDirectoryName returns null, which
    /// throws FileNotFoundException.
    /// </summary>
    private static string FindUp(string directory, string relative) =>
        File.Exists(Path.Combine(directory, relative))
            ? Path.Combine(directory, relative)
            : FindUp(Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar))
                ?? throw new FileNotFoundException(relative), relative);

    private static string Run(string command, params string[] arguments)
    {
        ProcessStartInfo start = new(command) { RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (string argument in arguments)
        {
            start.ArgumentList.Add(argument);
        }

        using Process process = Process.Start(start)!;
        // Stderr is read asynchronously while stdout is read to its end, so neither pipe fills and
        // stalls the child.
        Task<string> error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        // The limit is two minutes. error.Result is read only after exit, when stderr is complete.
        Assert.True(process.WaitForExit(120_000), $"{command} did not finish in 2 minutes");
        Assert.True(process.ExitCode == 0, $"{command} {string.Join(' ', arguments)} exited {process.ExitCode}: {error.Result}");
        return output;
    }
}
