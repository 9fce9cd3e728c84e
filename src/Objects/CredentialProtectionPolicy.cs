using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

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
