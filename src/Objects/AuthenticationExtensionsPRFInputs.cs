/*
 * Holds the prf salts: one set for every credential, plus an optional per-credential entry.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Fido2NetLib.Objects;

/// <summary>
/// Inputs of the prf extension.
/// </summary>
public sealed class AuthenticationExtensionsPRFInputs
{
    [JsonPropertyName("eval")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public AuthenticationExtensionsPRFValues? Eval { get; set; }

    /// <summary>
    /// System.Text.Json writes a nullable KeyValuePair as an object with Key and Value members, not
    /// as a map from credential id to values.
    /// </summary>
    [JsonPropertyName("evalByCredential")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public KeyValuePair<string, AuthenticationExtensionsPRFValues>? EvalByCredential { get; set; }
}
