namespace LanviTix.Extensibility.Hosting.Trust;

/// <summary>
/// The production pin set for first-party plugins: the Authenticode signing certificate, named
/// both by its pinned subject and by its thumbprint.
/// </summary>
/// <remarks>
/// <see cref="PluginTrustAnchors"/> accepts a signer only when both its subject and its thumbprint
/// are pinned. Rotating the certificate appends the replacement thumbprint to
/// <see cref="SigningThumbprints"/>.
/// </remarks>
public static class AcmePluginTrust
{
    /// <summary>The pinned subject of the first-party plugin signing certificate.</summary>
    public const string SigningSubject =
        "CN=\"ACME GarnoVik, LLC\", O=\"ACME GarnoVik, LLC\", L=Exampletown, S=Example State, C=US";

    /// <summary>
    /// The SHA-1 thumbprints of the signing certificate. Spaces and letter case are ignored at
    /// comparison time by <see cref="PluginTrustAnchors"/>.
    /// </summary>
    public static readonly IReadOnlyList<string> SigningThumbprints =
    [
        "11455DD5155FC9B377949A7ACEA3057E38B4C6A3",
    ];

    /// <summary>
    /// Builds the production <see cref="PluginTrustAnchors"/> from <see cref="SigningSubject"/> and
    /// <see cref="SigningThumbprints"/>.
    /// </summary>
    public static PluginTrustAnchors CreateAnchors() =>
        new(allowedSubjects: [SigningSubject], SigningThumbprints);
}
