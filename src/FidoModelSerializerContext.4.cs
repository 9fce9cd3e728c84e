using Fido2NetLib.Objects;
using System.Text.Json.Serialization;

namespace Fido2NetLib.Serialization
{
    [JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
    [JsonSerializable(typeof(AssertionOptions))]
    [JsonSerializable(typeof(CredentialCreateOptions))]
    [JsonSerializable(typeof(MetadataStatement))]
    [JsonSerializable(typeof(MetadataBLOBPayload))]
    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
    }
}
