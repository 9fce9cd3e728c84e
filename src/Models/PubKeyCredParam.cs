using System.Text.Json.Serialization;
using Fido2NetLib.Objects;
using Fido2NetLib.Objects.COSE;

namespace Fido2NetLib;

/// <summary>
/// One credential type and COSE algorithm the relying party accepts.
/// </summary>
public sealed class PubKeyCredParam
{
    public PubKeyCredParam(Algorithm alg, PublicKeyCredentialType type = PublicKeyCredentialType.PublicKey)
    {
        Type = type;
        Alg = alg;
    }

    [JsonPropertyName("type")]
    public PublicKeyCredentialType Type { get; }

    [JsonPropertyName("alg")]
    public Algorithm Alg { get; }
}
