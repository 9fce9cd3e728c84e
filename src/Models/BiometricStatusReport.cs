/*
 * Maps one biometric status entry from JSON; certLevel and modality must be present.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib;

/// <summary>
/// Certification status of one biometric modality of an authenticator.
/// </summary>
public sealed class BiometricStatusReport
{
    /// <summary>
    /// Because CertLevel and Modality are required, deserialization fails when the JSON lacks
    /// either one. A certLevel outside 0 to 65535 does not fit a ushort and also fails.
    /// </summary>
    [JsonPropertyName("certLevel")]
    public required ushort CertLevel { get; set; }

    [JsonPropertyName("modality")]
    public required string Modality { get; set; }

    /// <summary>
    /// Kept as a string and not parsed into a date.
    /// </summary>
    [JsonPropertyName("effectiveDate")]
    public string? EffectiveDate { get; set; }

    [JsonPropertyName("certificationDescriptor")]
    public string? CertificationDescriptor { get; set; }

    [JsonPropertyName("certificateNumber")]
    public string? CertificateNumber { get; set; }

    [JsonPropertyName("certificationPolicyVersion")]
    public string? CertificationPolicyVersion { get; set; }

    [JsonPropertyName("certificationRequirementsVersion")]
    public string? CertificationRequirementsVersion { get; set; }
}
