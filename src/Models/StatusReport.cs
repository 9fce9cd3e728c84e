/*
 * Maps one status report for System.Text.Json. Only Status is a non-nullable value, and dates stay
 * as the strings given, because nothing here parses them.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// One change of an authenticator's status, with the certificate or certification it concerns.
/// </summary>
public sealed class StatusReport
{
    /// <summary>
    /// Read and written as the member name, as the test expects "REVOKED"; an absent status reads
    /// as default(AuthenticatorStatus).
    /// </summary>
    [JsonPropertyName("status")]
    public AuthenticatorStatus Status { get; set; }

    [JsonPropertyName("effectiveDate")]
    public string? EffectiveDate { get; set; }

    /// <summary>
    /// Nullable, so an absent version stays null rather than reading as 0; fipsRevision and
    /// fipsPhysicalSecurityLevel follow the same rule.
    /// </summary>
    [JsonPropertyName("authenticatorVersion")]
    public ulong? AuthenticatorVersion { get; set; }

    /// <summary>
    /// The certificate text is kept exactly as given; this type neither decodes nor checks it.
    /// </summary>
    [JsonPropertyName("batchCertificate")]
    public string? BatchCertificate { get; set; }

    [JsonPropertyName("certificate")]
    public string? Certificate { get; set; }

    [JsonPropertyName("url")]
    public string? Url { get; set; }

    [JsonPropertyName("certificationDescriptor")]
    public string? CertificationDescriptor { get; set; }

    [JsonPropertyName("certificateNumber")]
    public string? CertificateNumber { get; set; }

    [JsonPropertyName("certificationPolicyVersion")]
    public string? CertificationPolicyVersion { get; set; }

    [JsonPropertyName("certificationProfiles")]
    public string[]? CertificationProfiles { get; set; }

    [JsonPropertyName("certificationRequirementsVersion")]
    public string? CertificationRequirementsVersion { get; set; }

    [JsonPropertyName("sunsetDate")]
    public string? SunsetDate { get; set; }

    [JsonPropertyName("fipsRevision")]
    public ulong? FipsRevision { get; set; }

    [JsonPropertyName("fipsPhysicalSecurityLevel")]
    public ulong? FipsPhysicalSecurityLevel { get; set; }
}
