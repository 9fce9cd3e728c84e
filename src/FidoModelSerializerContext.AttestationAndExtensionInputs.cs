/*
 * Supplies JSON metadata and fast-path writers for several FIDO2 model types, as part of one
 * partial JsonSerializerContext. Each public type-info property resolves its JsonTypeInfo through
 * Options.GetTypeInfo on first read and caches it in a backing field. The matching Create_ method
 * builds that info from the options: a runtime converter found there is used first, and otherwise
 * the fallback shown here is built. In that fallback the two enum types get a string enum
 * converter, and the extension-inputs object gets a parameterless creator, a lazily run property
 * list and a hand-written serialize handler, which must agree on key names, order and null
 * skipping. The MetadataStatement writer emits every member on every call and hands nested arrays,
 * dictionaries and objects to other handlers and type infos of this context.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib;
using Fido2NetLib.Objects;

namespace Fido2NetLib.Serialization
{
    [JsonSerializable(typeof(AssertionOptions))]
    [JsonSerializable(typeof(AuthenticatorAssertionRawResponse))]
    [JsonSerializable(typeof(MetadataBLOBPayload))]
    [JsonSerializable(typeof(CredentialCreateOptions))]
    [JsonSerializable(typeof(MetadataStatement))]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.14.42308")]
    public partial class FidoModelSerializerContext : JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Writes a MetadataStatement as one JSON object with a fixed key order. Unlike the
        /// extension-inputs handler further down, it has no per-member null checks. Every key is
        /// written on every call, and a null string member becomes a JSON null through WriteString
        /// rather than being left out. A new member therefore needs both its key write and its
        /// value write added here, in the place where it should appear.
        /// </summary>
        private void MetadataStatementSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Fido2NetLib.MetadataStatement value)
        {
            // A null statement yields a JSON null literal and no object, so a caller that has just
            // written a property name still gets exactly one value after it.
            if (value is null)
            {
                writer.WriteNullValue();
                // Returning here matters: falling through would open an object after a value has
                // already been written.
                return;
            }
            // Each WritePropertyName below must be followed by exactly one value before the next
            // key, and this start must be paired with the WriteEndObject at the end. With the
            // writer's validation on, breaking either rule throws.
            writer.WriteStartObject();
            writer.WriteString(PropName_legalHeader, value.LegalHeader);
            writer.WriteString(PropName_aaid, value.Aaid);
            // The key is written here and the value by the serializer call on the next line, which
            // continues at the writer's current position.
            writer.WritePropertyName(PropName_aaguid);
            // AaGuid goes through the NullableGuid type info, so a missing GUID is still written,
            // as null, under its key and is not dropped.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AaGuid, NullableGuid);
            writer.WritePropertyName(PropName_attestationCertificateKeyIdentifiers);
            // String arrays, dictionaries and the other collection members are handed to sibling
            // handlers with the writer already positioned after the key. Each handler has to write
            // exactly one value or the object breaks.
            StringArraySerializeHandler(writer, value.AttestationCertificateKeyIdentifiers);
            writer.WriteString(PropName_description, value.Description);
            writer.WritePropertyName(PropName_friendlyNames);
            IDictionaryStringStringSerializeHandler(writer, value.FriendlyNames);
            writer.WritePropertyName(PropName_alternativeDescriptions);
            IDictionaryStringStringSerializeHandler(writer, value.AlternativeDescriptions);
            // AuthenticatorVersion, Schema and CryptoStrength are written with WriteNumber, so
            // they always appear as JSON numbers, 0 included.
            writer.WriteNumber(PropName_authenticatorVersion, value.AuthenticatorVersion);
            writer.WriteString(PropName_protocolFamily, value.ProtocolFamily);
            writer.WriteNumber(PropName_schema, value.Schema);
            writer.WritePropertyName(PropName_upv);
            UafVersionArraySerializeHandler(writer, value.Upv);
            writer.WritePropertyName(PropName_authenticationAlgorithms);
            StringArraySerializeHandler(writer, value.AuthenticationAlgorithms);
            writer.WritePropertyName(PropName_publicKeyAlgAndEncodings);
            StringArraySerializeHandler(writer, value.PublicKeyAlgAndEncodings);
            writer.WritePropertyName(PropName_attestationTypes);
            StringArraySerializeHandler(writer, value.AttestationTypes);
            writer.WritePropertyName(PropName_userVerificationDetails);
            VerificationMethodDescriptorArrayArraySerializeHandler(writer, value.UserVerificationDetails);
            writer.WritePropertyName(PropName_keyProtection);
            StringArraySerializeHandler(writer, value.KeyProtection);
            // These two flags are always written as literal true or false. Unlike the string
            // members, they have no null case.
            writer.WriteBoolean(PropName_isKeyRestricted, value.IsKeyRestricted);
            writer.WriteBoolean(PropName_isFreshUserVerificationRequired, value.IsFreshUserVerificationRequired);
            writer.WritePropertyName(PropName_matcherProtection);
            StringArraySerializeHandler(writer, value.MatcherProtection);
            writer.WriteNumber(PropName_cryptoStrength, value.CryptoStrength);
            writer.WritePropertyName(PropName_attachmentHint);
            StringArraySerializeHandler(writer, value.AttachmentHint);
            writer.WritePropertyName(PropName_tcDisplay);
            StringArraySerializeHandler(writer, value.TcDisplay);
            writer.WriteString(PropName_tcDisplayContentType, value.TcDisplayContentType);
            writer.WritePropertyName(PropName_tcDisplayPNGCharacteristics);
            DisplayPNGCharacteristicsDescriptorArraySerializeHandler(writer, value.TcDisplayPNGCharacteristics);
            writer.WritePropertyName(PropName_attestationRootCertificates);
            StringArraySerializeHandler(writer, value.AttestationRootCertificates);
            writer.WritePropertyName(PropName_ecdaaTrustAnchors);
            EcdaaTrustAnchorArraySerializeHandler(writer, value.EcdaaTrustAnchors);
            writer.WriteString(PropName_icon, value.Icon);
            writer.WritePropertyName(PropName_supportedExtensions);
            ExtensionDescriptorArraySerializeHandler(writer, value.SupportedExtensions);
            writer.WriteString(PropName_Hash, value.Hash);
            writer.WriteString(PropName_iconDark, value.IconDark);
            writer.WriteString(PropName_providerLogoLight, value.ProviderLogoLight);
            writer.WriteString(PropName_providerLogoDark, value.ProviderLogoDark);
            writer.WriteString(PropName_multiDeviceCredentialSupport, value.MultiDeviceCredentialSupport);
            writer.WritePropertyName(PropName_authenticatorGetInfo);
            // AuthenticatorGetInfo is serialized through this context's own AuthenticatorGetInfo
            // type info, so whatever metadata or converter that info carries, including its null
            // handling, applies to this member.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AuthenticatorGetInfo, this.AuthenticatorGetInfo);
            writer.WriteString(PropName_cxConfigURL, value.CxConfigURL);
            // Closes the object opened at the top. Every branch above writes its key together with
            // its value.
            writer.WriteEndObject();
        }


        /// <summary>
        /// Lazy cache: the first read asks Options.GetTypeInfo and stores the cast result in the
        /// backing field, and later reads return the field. There is no lock, so two first reads on
        /// different threads may both resolve, and the last assignment stays. The cast expects the
        /// options to return info for exactly this type.
        /// </summary>
        public JsonTypeInfo<global::Fido2NetLib.Objects.AttestationConveyancePreference> AttestationConveyancePreference
            => _AttestationConveyancePreference ?? (_AttestationConveyancePreference = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AttestationConveyancePreference>)Options.GetTypeInfo(typeof(global::Fido2NetLib.Objects.AttestationConveyancePreference)));

        /// <summary>
        /// Builds the type info for this enum. If TryGetTypeInfoForRuntimeCustomConverter yields an
        /// info from the options, that one is used as is, and only when it returns false is the
        /// fallback below built.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AttestationConveyancePreference> Create_AttestationConveyancePreference(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.Objects.AttestationConveyancePreference>(options, out JsonTypeInfo<global::Fido2NetLib.Objects.AttestationConveyancePreference> jsonTypeInfo))
            {
                // The fallback wraps the enum in a JsonStringEnumConverter, so values are written
                // and read as member names rather than numbers. That converter is passed through
                // ExpandConverter together with the options before use.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Fido2NetLib.Objects.AttestationConveyancePreference), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Fido2NetLib.Objects.AttestationConveyancePreference>(), options);
                // CreateValueInfo treats the enum as a single value with no properties, so all
                // reading and writing runs through the converter.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Fido2NetLib.Objects.AttestationConveyancePreference>(options, converter);

            }
            // Set after both paths, so the returned info records this context as its resolver even
            // when the runtime converter was chosen.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Same unlocked lazy caching as AttestationConveyancePreference, for the attestation
        /// format identifier enum.
        /// </summary>
        public JsonTypeInfo<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier> AttestationStatementFormatIdentifier
            => _AttestationStatementFormatIdentifier ?? (_AttestationStatementFormatIdentifier = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier>)Options.GetTypeInfo(typeof(global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier)));

        /// <summary>
        /// Mirrors Create_AttestationConveyancePreference: a runtime converter from the options
        /// takes precedence, and otherwise the enum is read and written by name through
        /// JsonStringEnumConverter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier> Create_AttestationStatementFormatIdentifier(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier>(options, out JsonTypeInfo<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier>(), options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Fido2NetLib.Objects.AttestationStatementFormatIdentifier>(options, converter);

            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Same lazy, unlocked caching as the enum properties, for the extension-inputs object.
        /// </summary>
        public JsonTypeInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs> AuthenticationExtensionsClientInputs
            => _AuthenticationExtensionsClientInputs ?? (_AuthenticationExtensionsClientInputs = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>)Options.GetTypeInfo(typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs> Create_AuthenticationExtensionsClientInputs(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options supply an info here, none of the property metadata or the fast-path
            // handler below is used for this type.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>(options, out JsonTypeInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs> jsonTypeInfo))
            {
                // Describes the object to the serializer. Reading creates it with the
                // parameterless constructor and then sets properties one by one, since no
                // parameterized-constructor creator is given.
                JsonObjectInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs> objectInfo = new JsonObjectInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>
                {
                    // Every deserialized instance starts from the constructor's defaults. Keys
                    // missing from the JSON leave those defaults in place.
                    ObjectCreator = () => new global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsClientInputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AuthenticationExtensionsClientInputsSerializeHandler
                };

                // The object info is built from the values above, and the null NumberHandling on
                // the next line sets no type-level override, leaving number handling to the
                // options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds one JsonPropertyInfoValues per property and stores each at a fixed index from 0
        /// to 8. PropertyName is the C# name used for reflection, and JsonPropertyName is the key
        /// in the JSON. The array length must match the number of slots filled, because an unfilled
        /// slot would stay null.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsClientInputsPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[9];

            // Example maps to the single key "example.extension.bool". The dots are part of the
            // key text, not a nested path. WhenWritingNull drops it only when it is null, so false
            // is still written.
            var info0 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).Example,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).Example = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Example",
                JsonPropertyName = "example.extension.bool",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("Example", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            // Each CreatePropertyInfo call turns the values into a property info bound to these
            // options. A null Converter leaves the choice of converter to the options for that
            // property type.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            // AppID has no getter or setter and IgnoreCondition Always, so this metadata neither
            // reads the "appid" key into the object nor writes it out.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = null,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.Always,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppID",
                JsonPropertyName = "appid",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("AppID", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // Extensions is bound to the short key "exts", the name the fast-path handler writes
            // for it.
            var info2 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).Extensions,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).Extensions = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Extensions",
                JsonPropertyName = "exts",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("Extensions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info2);

            // UserVerificationMethod has a setter and no getter: "uvm" can be read from JSON into
            // the object, but nothing in this context writes it back out.
            var info3 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = null,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).UserVerificationMethod = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserVerificationMethod",
                JsonPropertyName = "uvm",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("UserVerificationMethod", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info3);

            // CredProps keeps its camel-cased name "credProps" and, like the other nullable flags,
            // is left out only when null.
            var info4 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).CredProps,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).CredProps = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CredProps",
                JsonPropertyName = "credProps",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("CredProps", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info4);

            // PRF is a nested object. Its inner shape comes from the
            // AuthenticationExtensionsPRFInputs metadata, not from anything in this entry.
            var info5 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsPRFInputs>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).PRF,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).PRF = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PRF",
                JsonPropertyName = "prf",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("PRF", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsPRFInputs), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsPRFInputs>(options, info5);

            // LargeBlob is likewise a nested object. WhenWritingNull leaves out the whole
            // "largeBlob" key when it is null.
            var info6 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.AuthenticationExtensionsLargeBlobInputs>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).LargeBlob,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).LargeBlob = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LargeBlob",
                JsonPropertyName = "largeBlob",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("LargeBlob", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsLargeBlobInputs), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.AuthenticationExtensionsLargeBlobInputs>(options, info6);

            // The policy is a nullable enum. In the handler it goes through
            // NullableCredentialProtectionPolicy, which decides whether it appears as a name or a
            // number.
            var info7 = new JsonPropertyInfoValues<global::Fido2NetLib.Objects.CredentialProtectionPolicy?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).CredentialProtectionPolicy,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).CredentialProtectionPolicy = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CredentialProtectionPolicy",
                JsonPropertyName = "credentialProtectionPolicy",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("CredentialProtectionPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Fido2NetLib.Objects.CredentialProtectionPolicy?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Fido2NetLib.Objects.CredentialProtectionPolicy?>(options, info7);

            // This is the last slot, index 8. A tenth property would need a larger array at the
            // top, a new slot here and a matching branch in the handler.
            var info8 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs),
                Converter = null,
                Getter = static obj => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).EnforceCredentialProtectionPolicy,
                Setter = static (obj, value) => ((global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs)obj).EnforceCredentialProtectionPolicy = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EnforceCredentialProtectionPolicy",
                JsonPropertyName = "enforceCredentialProtectionPolicy",
                AttributeProviderFactory = static () => typeof(global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs).GetProperty("EnforceCredentialProtectionPolicy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool?), global::System.Array.Empty<Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info8);
            // The fast-path handler below writes the keys in this same index order.
            return properties;
        }
        /// <summary>
        /// Fast-path writer for the extension inputs. It writes the keys of
        /// AuthenticationExtensionsClientInputsPropInit in its order and leaves out each member that
        /// is null, as WhenWritingNull does there. AppID (always ignored) and UserVerificationMethod
        /// (no getter) are never written.
        /// </summary>
        private void AuthenticationExtensionsClientInputsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Fido2NetLib.Objects.AuthenticationExtensionsClientInputs value)
        {
            // A null inputs object becomes a JSON null literal instead of an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Each member below is checked for null and only then given its key and value, so an
            // object with every member null produces {}. Example: with Example = false, CredProps
            // = true and everything else null, the output holds the Example key with false, then
            // the CredProps key with true, and nothing else, because only null is skipped.
            writer.WriteStartObject();
            if (value.Example != null)
            {
                writer.WritePropertyName(PropName_example_extension_bool);
                // The nullable bool goes through the NullableBoolean info. The null case was
                // already excluded, so this writes true or false.
                JsonSerializer.Serialize(writer, value.Example, NullableBoolean);
            }
            if (value.Extensions != null)
            {
                writer.WritePropertyName(PropName_exts);
                JsonSerializer.Serialize(writer, value.Extensions, NullableBoolean);
            }
            if (value.CredProps != null)
            {
                writer.WritePropertyName(PropName_credProps);
                JsonSerializer.Serialize(writer, value.CredProps, NullableBoolean);
            }
            if (value.PRF != null)
            {
                writer.WritePropertyName(PropName_prf);
                // PRF is written with this context's AuthenticationExtensionsPRFInputs info, so
                // its nested object follows that type's own metadata or handler.
                JsonSerializer.Serialize(writer, value.PRF, AuthenticationExtensionsPRFInputs);
            }
            if (value.LargeBlob != null)
            {
                writer.WritePropertyName(PropName_largeBlob);
                JsonSerializer.Serialize(writer, value.LargeBlob, AuthenticationExtensionsLargeBlobInputs);
            }
            if (value.CredentialProtectionPolicy != null)
            {
                writer.WritePropertyName(PropName_credentialProtectionPolicy);
                // The already-checked policy value is written through
                // NullableCredentialProtectionPolicy, the same info the per-property path would
                // resolve for a nullable enum.
                JsonSerializer.Serialize(writer, value.CredentialProtectionPolicy, NullableCredentialProtectionPolicy);
            }
            if (value.EnforceCredentialProtectionPolicy != null)
            {
                writer.WritePropertyName(PropName_enforceCredentialProtectionPolicy);
                JsonSerializer.Serialize(writer, value.EnforceCredentialProtectionPolicy, NullableBoolean);
            }
            // Matches the WriteStartObject above. Every branch writes a key and its value
            // together, so the object is well formed whichever members are present.
            writer.WriteEndObject();
        }
    }
}
