/*
 * Maps each attestation format to its registry string through the generic string enum converter,
 * so members are written as those strings rather than as numbers.
 */
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The attestation statement formats of the WebAuthn registry.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<AttestationStatementFormatIdentifier>))]
public enum AttestationStatementFormatIdentifier
{
    [JsonStringEnumMemberName("packed")]
    Packed,

    [JsonStringEnumMemberName("tpm")]
    Tpm,

    /// <summary>
    /// The hyphenated JSON name comes only from this attribute; renaming the member leaves the wire
    /// name unchanged.
    /// </summary>
    [JsonStringEnumMemberName("android-key")]
    AndroidKey,

    [JsonStringEnumMemberName("android-safetynet")]
    AndroidSafetyNet,

    [JsonStringEnumMemberName("fido-u2f")]
    FidoU2f,

    [JsonStringEnumMemberName("apple")]
    Apple,

    [JsonStringEnumMemberName("none")]
    None,
}
