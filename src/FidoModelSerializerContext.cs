using System.Text.Json.Serialization;

namespace Fido2NetLib.Serialization
{
    /// <summary>
    /// Source-generated JSON serialization metadata for Fido2.Models types.
    /// Eliminates reflection-based serialization, enabling trimming and Native AOT support.
    /// </summary>
    /// <remarks>
    /// Source-generated <see cref="JsonSerializerContext"/> that enables serialization of
    /// <see cref="AuthenticatorAssertionRawResponse"/> and related DTOs without runtime reflection,
    /// which is required for AOT/trimmed deployments.
    /// </remarks>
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
