// Reads a JSON file into one of the context's root types and writes it back out on stdout.
// Usage: dotnet run --project example -- <type> <file.json>
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib.Serialization;

FidoModelSerializerContext context = FidoModelSerializerContext.Default;
JsonTypeInfo? typeInfo = args.Length != 2 ? null : args[0] switch
{
    "AssertionOptions" => context.AssertionOptions,
    "CredentialCreateOptions" => context.CredentialCreateOptions,
    "AuthenticatorAssertionRawResponse" => context.AuthenticatorAssertionRawResponse,
    "MetadataStatement" => context.MetadataStatement,
    "MetadataBLOBPayload" => context.MetadataBLOBPayload,
    _ => null,
};

if (typeInfo is null)
{
    Console.Error.WriteLine("usage: example <AssertionOptions|CredentialCreateOptions|AuthenticatorAssertionRawResponse|MetadataStatement|MetadataBLOBPayload> <file.json>");
    return 2;
}

try
{
    object? value = JsonSerializer.Deserialize(File.ReadAllText(args[1]), typeInfo);
    Console.WriteLine(JsonSerializer.Serialize(value, typeInfo));
    return 0;
}
catch (Exception e) when (e is JsonException or IOException or UnauthorizedAccessException)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
