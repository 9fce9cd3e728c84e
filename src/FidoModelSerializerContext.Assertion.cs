/*
 * Describes how FidoModelSerializerContext reads and writes AssertionOptions,
 * AuthenticatorAssertionRawResponse and its nested AssertionResponse as JSON. Each public
 * type-info property resolves its JsonTypeInfo once through Options.GetTypeInfo and keeps it in a
 * backing field; Program passes these to JsonSerializer. Each Create_ method says how an instance
 * is made and names a PropInit method that returns the ordered property list: .NET name, JSON
 * name, typed getter and setter, and Base64UrlConverter for byte-array members.
 * AuthenticatorAssertionRawResponse is the exception: its four init-only members arrive through a
 * constructor-parameter list instead of setters.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib.Objects;

namespace Fido2NetLib.Serialization;

public partial class FidoModelSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the seven property descriptors for AssertionOptions. The array order is the order
    /// members are written, so output reads challenge, timeout, rpId, allowCredentials,
    /// userVerification, hints, extensions. The options passed in are the ones
    /// Create_AssertionOptions captured, and every CreatePropertyInfo call receives them so each
    /// descriptor is bound to the same options instance as the owning type info.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AssertionOptionsPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Every slot from 0 to 6 is assigned exactly once below; adding a member means raising
        // this length and filling the new index as well.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

        // Challenge is the only AssertionOptions member with its own converter: ExpandConverter is
        // given a new Base64UrlConverter, and the options' default byte[] handling is not used for
        // this property.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            // Getter and Setter cast obj straight to AssertionOptions, so these descriptors work
            // only on that type. With no IgnoreCondition, a null Challenge is still written, as
            // JSON null.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options, true),
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).Challenge,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).Challenge = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Challenge",
            JsonPropertyName = "challenge",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("Challenge", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        // CreatePropertyInfo turns the plain values into a JsonPropertyInfo tied to options; the
        // index chosen here fixes this member's place in the output.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info0);

        // Timeout has no converter and no per-property NumberHandling, so input must be a JSON
        // integer from 0 to 18446744073709551615. For example 60000 is read, while "60000" as a
        // string, -1 or 1.5 end in JsonException unless the options' number handling allows
        // strings.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<ulong>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).Timeout,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).Timeout = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Timeout",
            JsonPropertyName = "timeout",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("Timeout", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(ulong), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<ulong>(options, info1);

        // RpId is a plain string; JSON null stores null, and a missing "rpId" key leaves whatever
        // the AssertionOptions constructor assigned.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).RpId,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).RpId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "RpId",
            JsonPropertyName = "rpId",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("RpId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        // AllowCredentials is typed as IReadOnlyList, so on read the library builds a concrete
        // list itself, and each element is handled by the PublicKeyCredentialDescriptor metadata
        // resolved from the same options.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialDescriptor>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).AllowCredentials,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).AllowCredentials = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AllowCredentials",
            JsonPropertyName = "allowCredentials",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("AllowCredentials", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialDescriptor>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialDescriptor>>(options, info3);
        // Both flags mark the list as non-nullable: when RespectNullableAnnotations is enabled on
        // the options, writing a null AllowCredentials or reading "allowCredentials": null throws
        // JsonException; with that option off the flags have no effect.
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;

        // UserVerification is a nullable enum, so JSON null maps to null. No converter is set
        // here, so how the enum values are spelled comes from whatever the options resolve for
        // UserVerificationRequirement.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.Objects.UserVerificationRequirement?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).UserVerification,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).UserVerification = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserVerification",
            JsonPropertyName = "userVerification",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("UserVerification", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.UserVerificationRequirement?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.UserVerificationRequirement?>(options, info4);

        // Hints follows the same list shape as AllowCredentials, with PublicKeyCredentialHint
        // elements.
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialHint>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).Hints,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).Hints = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Hints",
            JsonPropertyName = "hints",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("Hints", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialHint>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Fido2NetLib.Objects.PublicKeyCredentialHint>>(options, info5);
        // Same non-nullable marking as AllowCredentials: enforced only when
        // RespectNullableAnnotations is on.
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;

        // WhenWritingNull drops the whole "extensions" key from output when the value is null. On
        // read, "extensions": null is still accepted and stored as null.
        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AssertionOptions),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AssertionOptions)obj).Extensions,
            Setter = static (obj, value) => ((global::Fido2NetLib.AssertionOptions)obj).Extensions = value,
            IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Extensions",
            JsonPropertyName = "extensions",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetProperty("Extensions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>(options, info6);
        // The array goes back to the library unchanged through PropertyMetadataInitializer in
        // Create_AssertionOptions.
        return properties;
    }

    /// <summary>
    /// Resolved on first get through Options.GetTypeInfo and stored in
    /// _AuthenticatorAssertionRawResponse, so later gets skip the lookup. The cast assumes the
    /// options resolve this type to JsonTypeInfo of exactly this generic type; anything else ends
    /// in InvalidCastException.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse> AuthenticatorAssertionRawResponse
    {
        get => _AuthenticatorAssertionRawResponse ?? (_AuthenticatorAssertionRawResponse = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse>)Options.GetTypeInfo(typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse)));
    }

    /// <summary>
    /// AuthenticatorAssertionRawResponse has four init-only members (Id, RawId, Response, Type), so
    /// its instances are made only through ObjectWithParameterizedConstructorCreator with those
    /// values in its args slots. Extensions and ClientExtensionResults have ordinary setters and
    /// are applied afterwards.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse> Create_AuthenticatorAssertionRawResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When TryGetTypeInfoForRuntimeCustomConverter yields a type info, the whole object
        // description below is skipped, and only OriginatingResolver is set on the type info it
        // returned.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.AuthenticatorAssertionRawResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Fido2NetLib.AuthenticatorAssertionRawResponse>
            {
                // ObjectCreator is null, so the parameterless path is unavailable. The args slots
                // must match AuthenticatorAssertionRawResponseCtorParamInit: 0 is Id (string), 1
                // RawId (byte[]), 2 Response, 3 Type. Reordering one list without the other makes
                // these casts throw InvalidCastException on the first read.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static (args) => new global::Fido2NetLib.AuthenticatorAssertionRawResponse() { Id = (global::System.String)args[0], RawId = (global::System.Byte[])args[1], Response = (global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)args[2], Type = (global::Fido2NetLib.Objects.PublicKeyCredentialType?)args[3] },
                PropertyMetadataInitializer = (_) => AuthenticatorAssertionRawResponsePropInit(options),
                ConstructorParameterMetadataInitializer = AuthenticatorAssertionRawResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = null
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Null leaves number handling to JsonSerializerOptions.NumberHandling; no per-type
            // override is fixed.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set on both branches, so the type info records this context as the resolver it came
        // from, whether it was built here or returned by the helper.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Six descriptors. The setters for Id, RawId, Response and Type always throw, because those
    /// values are passed in through constructor slots, while Extensions and ClientExtensionResults
    /// are set normally.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AuthenticatorAssertionRawResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

        // Id's getter serves writing. Its setter throws InvalidOperationException, so on read the
        // value must come through constructor slot 0.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).Id,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "id",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

        // RawId uses the same Base64UrlConverter route as Challenge, and its value arrives through
        // constructor slot 1.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options, true),
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).RawId,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "RawId",
            JsonPropertyName = "rawId",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("RawId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Byte[]), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

        // Response is a nested object written with the AssertionResponse metadata from the same
        // options, and it is filled through constructor slot 2.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).Response,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Response",
            JsonPropertyName = "response",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("Response", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>(options, info2);

        // Type is a nullable enum that comes through constructor slot 3; JSON null gives null.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.Objects.PublicKeyCredentialType?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).Type,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Type",
            JsonPropertyName = "type",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("Type", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.PublicKeyCredentialType?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.PublicKeyCredentialType?>(options, info3);

        // Unlike AssertionOptions.Extensions, this member has no IgnoreCondition, so a null value
        // is written as "extensions": null rather than left out.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).Extensions,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).Extensions = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Extensions",
            JsonPropertyName = "extensions",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("Extensions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs>(options, info4);

        // ClientExtensionResults has the same type as Extensions but its own JSON key; each key
        // fills only its own property, independently of the other.
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse),
            Converter = null,
            Getter = static (obj) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).ClientExtensionResults,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse)obj).ClientExtensionResults = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ClientExtensionResults",
            JsonPropertyName = "clientExtensionResults",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse).GetProperty("ClientExtensionResults", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };

        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientOutputs>(options, info5);
        // The order here sets output order: id, rawId, response, type, extensions,
        // clientExtensionResults.
        return properties;
    }

    /// <summary>
    /// Describes the four args slots used by the creator in
    /// Create_AuthenticatorAssertionRawResponse. Each Name matches a property so its JSON value can
    /// be routed into the slot given by Position. IsMemberInitializer marks them as init-only
    /// members set in an object initializer, not real constructor parameters. IsNullable allows a
    /// JSON null in each slot.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] AuthenticatorAssertionRawResponseCtorParamInit() => [
        new()
        {
            Name = "Id",
            ParameterType = typeof(global::System.String),
            Position = 0,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "RawId",
            ParameterType = typeof(global::System.Byte[]),
            Position = 1,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Response",
            ParameterType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse),
            Position = 2,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Type",
            ParameterType = typeof(global::Fido2NetLib.Objects.PublicKeyCredentialType?),
            Position = 3,
            IsNullable = true,
            IsMemberInitializer = true,
        },
    ];
    /// <summary>
    /// Same lazy lookup and caching as AuthenticatorAssertionRawResponse, for the nested
    /// AssertionResponse type, backed by _AssertionResponse.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse> AssertionResponse
    {
        get => _AssertionResponse ?? (_AssertionResponse = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>)Options.GetTypeInfo(typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)));
    }

    /// <summary>
    /// Program selects this property for its "AssertionOptions" argument; it is resolved once and
    /// cached in _AssertionOptions.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AssertionOptions> AssertionOptions
    {
        get => _AssertionOptions ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AssertionOptions>)Options.GetTypeInfo(typeof(global::Fido2NetLib.AssertionOptions));
    }

    /// <summary>
    /// AssertionOptions has a parameterless constructor and seven settable members, so reading
    /// creates an empty instance first and then applies each JSON member through its setter.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AssertionOptions> Create_AssertionOptions(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.AssertionOptions>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AssertionOptions> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Fido2NetLib.AssertionOptions>
            {
                // Members absent from the JSON keep whatever this constructor assigned; for
                // example, input without "timeout" leaves Timeout at its constructed value.
                ObjectCreator = () => new global::Fido2NetLib.AssertionOptions(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => AssertionOptionsPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.AssertionOptions).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = null,
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Fido2NetLib.AssertionOptions>(options, objectInfo);
            // As in Create_AuthenticatorAssertionRawResponse, null defers to the options-level
            // number handling.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Same pattern as Create_AssertionOptions: parameterless creation followed by setters for the
    /// four byte-array members.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse> Create_AssertionResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>
            {
                ObjectCreator = () => new global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => AssertionResponsePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = null,
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// All four members are byte arrays routed through Base64UrlConverter. The value! in each
    /// setter only silences the nullable warning, so a JSON null is still stored as null.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AssertionResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Four slots, filled once each in the order authenticatorData, clientDataJSON, signature,
        // userHandle, which is also the output order.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

        // AuthenticatorData has a getter and an assignable setter, so it is filled after
        // parameterless construction.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options),
            Getter = static obj => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).AuthenticatorData,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).AuthenticatorData = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AuthenticatorData",
            JsonPropertyName = "authenticatorData",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse).GetProperty("AuthenticatorData", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info0);

        // The JSON name is "clientDataJSON" with JSON in capitals, not the camel-cased .NET name.
        // With the default case-sensitive matching, an input key "clientDataJson" is ignored and
        // ClientDataJson keeps its constructed value.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options),
            Getter = static obj => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).ClientDataJson,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).ClientDataJson = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ClientDataJson",
            JsonPropertyName = "clientDataJSON",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse).GetProperty("ClientDataJson", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

        // Signature is read and written the same way as AuthenticatorData.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options),
            Getter = static obj => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).Signature,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).Signature = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Signature",
            JsonPropertyName = "signature",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse).GetProperty("Signature", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info2);

        // UserHandle uses the same converter, and a JSON null for it is accepted and stored as
        // null.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse),
            Converter = (global::System.Text.Json.Serialization.JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new global::Fido2NetLib.Base64UrlConverter(), options),
            Getter = static obj => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).UserHandle,
            Setter = static (obj, value) => ((global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse)obj).UserHandle = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserHandle",
            JsonPropertyName = "userHandle",
            AttributeProviderFactory = static () => typeof(global::Fido2NetLib.AuthenticatorAssertionRawResponse.AssertionResponse).GetProperty("UserHandle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info3);

        // Returned through PropertyMetadataInitializer in Create_AssertionResponse.
        return properties;
    }
}
