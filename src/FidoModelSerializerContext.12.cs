#nullable enable
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fido2NetLib.Serialization;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> that enables serialization of
/// <see cref="AuthenticatorAssertionRawResponse"/> and related DTOs without runtime reflection,
/// which is required for AOT/trimmed deployments.
/// </summary>
[JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
[JsonSerializable(typeof(AssertionOptions))]
[JsonSerializable(typeof(CredentialCreateOptions))]
[JsonSerializable(typeof(MetadataStatement))]
[JsonSerializable(typeof(MetadataBLOBPayload))]
public partial class FidoModelSerializerContext : JsonSerializerContext
{
}
