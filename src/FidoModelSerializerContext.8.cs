using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using Fido2NetLib.Objects;

namespace Fido2NetLib.Serialization;

[JsonSerializable(typeof(AssertionOptions))]
[JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
[JsonSerializable(typeof(CredentialCreateOptions))]
[JsonSerializable(typeof(MetadataBLOBPayload))]
[JsonSerializable(typeof(MetadataStatement))]
public partial class FidoModelSerializerContext : JsonSerializerContext
{
}
