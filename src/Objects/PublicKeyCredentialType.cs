using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

[JsonConverter(typeof(JsonStringEnumConverter<PublicKeyCredentialType>))]
public enum PublicKeyCredentialType
{
    [JsonStringEnumMemberName("public-key")]
    PublicKey,
}
