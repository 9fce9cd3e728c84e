using Fido2NetLib.Objects;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Fido2NetLib.Serialization
{
	/// <summary>
	/// Source-generated JSON serialization metadata for Fido2.Models types.
	/// Eliminates reflection-based serialization, enabling trimming and Native AOT support.
	/// </summary>
	[JsonSerializable(typeof(AssertionOptions))]
	[JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
	[JsonSerializable(typeof(CredentialCreateOptions))]
	[JsonSerializable(typeof(MetadataBLOBPayload))]
	[JsonSerializable(typeof(MetadataStatement))]
	public partial class FidoModelSerializerContext : JsonSerializerContext { }
}
