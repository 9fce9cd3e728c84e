using System.Text.Json.Serialization;
using Fido2NetLib.Objects;
using Fido2NetLib.Serialization;


namespace Fido2NetLib.Serialization
{
    [JsonSerializable(typeof(MetadataStatement))]
    [JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
    [JsonSerializable(typeof(AssertionOptions))]
    [JsonSerializable(typeof(CredentialCreateOptions))]
    [JsonSerializable(typeof(MetadataBLOBPayload))]
    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
    }
}
