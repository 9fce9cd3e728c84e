using System.Text.Json.Serialization;

namespace Fido2NetLib.Serialization
{
    // System.Text.Json generates metadata only for these listed root types and their reachable
    // members; serializing any other root type through this context fails.
    [JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
    [JsonSerializable(typeof(AssertionOptions))]
    [JsonSerializable(typeof(CredentialCreateOptions))]
    [JsonSerializable(typeof(MetadataStatement))]
    [JsonSerializable(typeof(MetadataBLOBPayload))]
#pragma warning disable CS1591
    public sealed partial class FidoModelSerializerContext : JsonSerializerContext
    {
    }
}
#pragma warning restore CS1591
