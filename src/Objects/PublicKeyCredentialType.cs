using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// The type of a credential; WebAuthn defines only public-key.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<PublicKeyCredentialType>))]
public enum PublicKeyCredentialType
{
    [JsonStringEnumMemberName("public-key")]
    PublicKey,
}
