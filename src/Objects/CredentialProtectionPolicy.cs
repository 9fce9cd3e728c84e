using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The credProtect levels: when a credential may be used without user verification.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<CredentialProtectionPolicy>))]
public enum CredentialProtectionPolicy
{
    [JsonStringEnumMemberName("userVerificationOptional")]
    UserVerificationOptional,

    [JsonStringEnumMemberName("userVerificationOptionalWithCredentialIDList")]
    UserVerificationOptionalWithCredentialIdList,

    [JsonStringEnumMemberName("userVerificationRequired")]
    UserVerificationRequired,
}
