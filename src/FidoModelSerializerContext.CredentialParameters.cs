/*
 * Supplies System.Text.Json metadata for the enums and the two object types used in credential
 * parameters. Each public property asks Options once for a JsonTypeInfo and keeps it in a backing
 * field. Each private Create_ method builds that metadata. Plain enums get a string-enum
 * converter. Nullable enums wrap the converter that options resolve for the underlying enum.
 * PublicKeyCredentialDescriptor and PatternAccuracyDescriptor get object metadata that describes
 * their constructor and properties. Every builder first lets
 * TryGetTypeInfoForRuntimeCustomConverter supply the metadata, builds its own only when that
 * returns false, and stamps the result with this context as its originating resolver.
 */
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.Encodings.Web;
using Fido2NetLib.Objects;

namespace Fido2NetLib.Serialization
{
    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// The first get resolves the metadata and stores it in _CredentialProtectionPolicy, and
        /// later gets return that stored instance. The ??= is not synchronized, so two threads
        /// reading it for the first time may both resolve, and the last write is the one kept.
        /// </summary>
        public JsonTypeInfo<CredentialProtectionPolicy> CredentialProtectionPolicy
        {
            get
            {
                // The metadata is resolved through Options rather than by calling
                // Create_CredentialProtectionPolicy directly, so the resolver configured on the
                // options decides the result. The cast holds because GetTypeInfo for typeof(T)
                // yields a JsonTypeInfo<T>.
                return _CredentialProtectionPolicy ??= (JsonTypeInfo<CredentialProtectionPolicy>)Options.GetTypeInfo(typeof(CredentialProtectionPolicy));
            }
        }

        /// <summary>
        /// Keeps no state of its own: the caching lives only in the property above, and each call
        /// produces its metadata afresh.
        /// </summary>
        private JsonTypeInfo<CredentialProtectionPolicy> Create_CredentialProtectionPolicy(JsonSerializerOptions options)
        {
            // When the helper returns true, its jsonTypeInfo is used unchanged and no string-enum
            // converter is created. On false, the out value is replaced entirely by the value
            // metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<CredentialProtectionPolicy>(options, out JsonTypeInfo<CredentialProtectionPolicy> jsonTypeInfo))
            {
                // JsonStringEnumConverter makes the enum travel as a JSON string rather than as
                // its underlying integer. ExpandConverter is given the type, that converter, the
                // options and true, and the value metadata uses whatever converter it returns.
                JsonConverter converter = ExpandConverter(typeof(CredentialProtectionPolicy),
                    new JsonStringEnumConverter<CredentialProtectionPolicy>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<CredentialProtectionPolicy>(options, converter);
            }

            // Assigned on both paths, including metadata that came from the helper, so the
            // instance returned here always reports this context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached in its own field, separate from the non-nullable CredentialProtectionPolicy, so
        /// the two are resolved and stored independently.
        /// </summary>
        public JsonTypeInfo<CredentialProtectionPolicy?> NullableCredentialProtectionPolicy
        {
            get
            {
                return _NullableCredentialProtectionPolicy ??= (JsonTypeInfo<CredentialProtectionPolicy?>)Options.GetTypeInfo(typeof(CredentialProtectionPolicy?));
            }
        }

        private JsonTypeInfo<CredentialProtectionPolicy?> Create_NullableCredentialProtectionPolicy(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<CredentialProtectionPolicy?>(options, out JsonTypeInfo<CredentialProtectionPolicy?> jsonTypeInfo))
            {
                // GetNullableConverter builds on the converter the options resolve for
                // CredentialProtectionPolicy, so the plain enum's string form carries over. JSON
                // null reads as a null value and a null value writes JSON null; a JSON string goes
                // through the underlying enum converter.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<CredentialProtectionPolicy>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<CredentialProtectionPolicy?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<LargeBlobSupport> LargeBlobSupport
        {
            get
            {
                return _LargeBlobSupport ??= (JsonTypeInfo<LargeBlobSupport>)Options.GetTypeInfo(typeof(LargeBlobSupport));
            }
        }

        /// <summary>
        /// Follows the same steps as the CredentialProtectionPolicy builder: the helper is tried
        /// first, otherwise a string-enum converter is passed through ExpandConverter, and then the
        /// origin is recorded.
        /// </summary>
        private JsonTypeInfo<LargeBlobSupport> Create_LargeBlobSupport(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<LargeBlobSupport>(options, out JsonTypeInfo<LargeBlobSupport> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(LargeBlobSupport),
                    new JsonStringEnumConverter<LargeBlobSupport>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<LargeBlobSupport>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<LargeBlobSupport?> NullableLargeBlobSupport
        {
            get
            {
                return _NullableLargeBlobSupport ??= (JsonTypeInfo<LargeBlobSupport?>)Options.GetTypeInfo(typeof(LargeBlobSupport?));
            }
        }

        private JsonTypeInfo<LargeBlobSupport?> Create_NullableLargeBlobSupport(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<LargeBlobSupport?>(options, out JsonTypeInfo<LargeBlobSupport?> jsonTypeInfo))
            {
                // Wraps whatever converter the options give for LargeBlobSupport, so null and the
                // enum's string form are both handled on read and on write.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<LargeBlobSupport>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<LargeBlobSupport?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<PublicKeyCredentialDescriptor> PublicKeyCredentialDescriptor
        {
            get
            {
                return _PublicKeyCredentialDescriptor ??= (JsonTypeInfo<PublicKeyCredentialDescriptor>)Options.GetTypeInfo(typeof(PublicKeyCredentialDescriptor));
            }
        }

        /// <summary>
        /// Builds object metadata for a type that, as described here, can only be read through its
        /// three-argument constructor. ObjectCreator is null and every property Setter below is
        /// null, so there is no parameterless creation and no property assignment afterwards.
        /// </summary>
        private JsonTypeInfo<PublicKeyCredentialDescriptor> Create_PublicKeyCredentialDescriptor(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PublicKeyCredentialDescriptor>(options, out JsonTypeInfo<PublicKeyCredentialDescriptor> jsonTypeInfo))
            {
                // The constructor lambda receives the collected parameter values in Position order
                // and casts each one. For example, args = [type value, id bytes, null] yields a
                // descriptor whose Transports is null. The property initializer ignores its own
                // argument and uses the options captured here. The attribute factory finds the
                // constructor by the same three parameter types, through reflection.
                // SerializeHandler is null, so writing walks the property list.
                JsonObjectInfoValues<PublicKeyCredentialDescriptor> objectInfo = new JsonObjectInfoValues<PublicKeyCredentialDescriptor>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new PublicKeyCredentialDescriptor((PublicKeyCredentialType)args[0], (byte[])args[1], (AuthenticatorTransport[]?)args[2]),
                    PropertyMetadataInitializer = _ => PublicKeyCredentialDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = PublicKeyCredentialDescriptorCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(PublicKeyCredentialDescriptor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, types: [typeof(PublicKeyCredentialType), typeof(byte[]), typeof(AuthenticatorTransport[]),], modifiers: null),
                    SerializeHandler = null,
                };

                // CreateObjectInfo combines the creator, the initializers and the attribute
                // factory above into the descriptor's metadata under the given options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PublicKeyCredentialDescriptor>(options, objectInfo);
                // Null sets no type-wide number-handling override, which leaves the options and
                // the per-property settings in charge.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the serializable properties in the order type, id, transports, which is also the
        /// order they are written, since no property sets an order of its own. All three are
        /// read-only here, so on read their values reach the object only through the constructor
        /// parameters.
        /// </summary>
        private static JsonPropertyInfo[] PublicKeyCredentialDescriptorPropInit(JsonSerializerOptions options)
        {
            // The array size must match the infos filled below. Adding a property means growing
            // the array, using a new index and, because there are no setters, adding a constructor
            // parameter if the property should be read.
            var properties = new JsonPropertyInfo[3];
            JsonPropertyInfoValues<PublicKeyCredentialType> info0 = new JsonPropertyInfoValues<PublicKeyCredentialType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialDescriptor),
                Converter = null,
                Getter = static obj => ((PublicKeyCredentialDescriptor)obj).Type,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Type",
                JsonPropertyName = "type",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialDescriptor).GetProperty("Type", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(PublicKeyCredentialType), types: new Type[]{}, modifiers: null),
            };
            // Converter is null here, so the JSON form of Type is the one the options resolve for
            // PublicKeyCredentialType.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Id carries its own Base64UrlConverter, passed through ExpandConverter like the enum
            // converters, so this property's byte encoding is fixed here rather than taken from
            // the options' default byte[] handling.
            JsonPropertyInfoValues<byte[]> info1 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialDescriptor),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]),
                    new Base64UrlConverter(), options, true),
                Getter = static obj => ((PublicKeyCredentialDescriptor)obj).Id,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialDescriptor).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(byte[]), types: new Type[]{}, modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Declares that the Id getter does not yield null. When the options respect nullable
            // annotations, writing a descriptor whose Id is null fails instead of emitting JSON
            // null.
            properties[1].IsGetNullable = false;
            // An absent or null transports list is passed to the constructor as null.
            JsonPropertyInfoValues<AuthenticatorTransport[]?> info2 = new JsonPropertyInfoValues<AuthenticatorTransport[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialDescriptor),
                Converter = null,
                Getter = static obj => ((PublicKeyCredentialDescriptor)obj).Transports,
                Setter = null,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Transports",
                JsonPropertyName = "transports",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialDescriptor).GetProperty("Transports", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, returnType: typeof(AuthenticatorTransport[]), types: new Type[]{}, modifiers: null),
            };
            // WhenWritingNull applies on output: a descriptor with null Transports writes only
            // "type" and "id", while one with a single transport also writes a one-element
            // "transports" array.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// Each Name matches a JSON property name above, which is how a read value is routed to its
        /// Position slot in args for the constructor lambda. Only transports has a default value;
        /// type and id are declared with none and as non-nullable.
        /// </summary>
        private static JsonParameterInfoValues[] PublicKeyCredentialDescriptorCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "type",
                ParameterType = typeof(PublicKeyCredentialType),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "id",
                ParameterType = typeof(byte[]),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "transports",
                ParameterType = typeof(AuthenticatorTransport[]),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        public JsonTypeInfo<PublicKeyCredentialHint> PublicKeyCredentialHint
        {
            get
            {
                return _PublicKeyCredentialHint ??= (JsonTypeInfo<PublicKeyCredentialHint>)Options.GetTypeInfo(typeof(PublicKeyCredentialHint));
            }
        }

        /// <summary>
        /// Same pattern as the other plain enums: the helper is tried first, otherwise a
        /// string-enum converter goes through ExpandConverter.
        /// </summary>
        private JsonTypeInfo<PublicKeyCredentialHint> Create_PublicKeyCredentialHint(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PublicKeyCredentialHint>(options, out JsonTypeInfo<PublicKeyCredentialHint> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(PublicKeyCredentialHint),
                    new JsonStringEnumConverter<PublicKeyCredentialHint>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<PublicKeyCredentialHint>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<PublicKeyCredentialType> PublicKeyCredentialType
        {
            get
            {
                return _PublicKeyCredentialType ??= (JsonTypeInfo<PublicKeyCredentialType>)Options.GetTypeInfo(typeof(PublicKeyCredentialType));
            }
        }

        /// <summary>
        /// When the options resolve through this context, the descriptor's converter-less Type
        /// property gets its string form from the converter built here.
        /// </summary>
        private JsonTypeInfo<PublicKeyCredentialType> Create_PublicKeyCredentialType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PublicKeyCredentialType>(options, out JsonTypeInfo<PublicKeyCredentialType> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(PublicKeyCredentialType),
                    new JsonStringEnumConverter<PublicKeyCredentialType>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<PublicKeyCredentialType>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<PublicKeyCredentialType?> NullablePublicKeyCredentialType
        {
            get
            {
                return _NullablePublicKeyCredentialType ??= (JsonTypeInfo<PublicKeyCredentialType?>)Options.GetTypeInfo(typeof(PublicKeyCredentialType?));
            }
        }

        /// <summary>
        /// Wraps the options' PublicKeyCredentialType converter, so JSON null maps to a null value
        /// and any other token is read as the enum's string.
        /// </summary>
        private JsonTypeInfo<PublicKeyCredentialType?> Create_NullablePublicKeyCredentialType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PublicKeyCredentialType?>(options, out JsonTypeInfo<PublicKeyCredentialType?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<PublicKeyCredentialType>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<PublicKeyCredentialType?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<ResidentKeyRequirement> ResidentKeyRequirement
        {
            get
            {
                return _ResidentKeyRequirement ??= (JsonTypeInfo<ResidentKeyRequirement>)Options.GetTypeInfo(typeof(ResidentKeyRequirement));
            }
        }

        /// <summary>
        /// Plain enum metadata built by the usual helper-first, string-enum steps.
        /// </summary>
        private JsonTypeInfo<ResidentKeyRequirement> Create_ResidentKeyRequirement(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ResidentKeyRequirement>(options, out JsonTypeInfo<ResidentKeyRequirement> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(ResidentKeyRequirement),
                    new JsonStringEnumConverter<ResidentKeyRequirement>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ResidentKeyRequirement>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<UserVerificationRequirement> UserVerificationRequirement
        {
            get
            {
                return _UserVerificationRequirement ??= (JsonTypeInfo<UserVerificationRequirement>)Options.GetTypeInfo(typeof(UserVerificationRequirement));
            }
        }

        /// <summary>
        /// Same steps as the other plain enums. The nullable variant below relies on the converter
        /// the options resolve for this type.
        /// </summary>
        private JsonTypeInfo<UserVerificationRequirement> Create_UserVerificationRequirement(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<UserVerificationRequirement>(options, out JsonTypeInfo<UserVerificationRequirement> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(UserVerificationRequirement),
                    new JsonStringEnumConverter<UserVerificationRequirement>(), options, true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<UserVerificationRequirement>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<UserVerificationRequirement?> NullableUserVerificationRequirement
        {
            get
            {
                return _NullableUserVerificationRequirement ??= (JsonTypeInfo<UserVerificationRequirement?>)Options.GetTypeInfo(typeof(UserVerificationRequirement?));
            }
        }

        /// <summary>
        /// JSON null becomes a null UserVerificationRequirement?, and a string is handed to the
        /// underlying enum converter.
        /// </summary>
        private JsonTypeInfo<UserVerificationRequirement?> Create_NullableUserVerificationRequirement(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<UserVerificationRequirement?>(options, out JsonTypeInfo<UserVerificationRequirement?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<UserVerificationRequirement>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<UserVerificationRequirement?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<PatternAccuracyDescriptor> PatternAccuracyDescriptor
        {
            get
            {
                return _PatternAccuracyDescriptor ??= (JsonTypeInfo<PatternAccuracyDescriptor>)Options.GetTypeInfo(typeof(PatternAccuracyDescriptor));
            }
        }

        /// <summary>
        /// Unlike the credential descriptor, this type is built with its parameterless constructor
        /// and is given a dedicated serialize handler.
        /// </summary>
        private JsonTypeInfo<PatternAccuracyDescriptor> Create_PatternAccuracyDescriptor(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PatternAccuracyDescriptor>(options, out JsonTypeInfo<PatternAccuracyDescriptor> jsonTypeInfo))
            {
                // The creator calls the parameterless constructor and sets MinComplexity from
                // args[0] inside the object initializer, which lets an init-only or required
                // member be filled during creation. PatternAccuracyDescriptorCtorParamInit decides
                // which JSON value lands in args[0], and that value must be a boxed ulong for the
                // cast to succeed. The attribute factory looks up the parameterless constructor
                // through its empty types list. PatternAccuracyDescriptorSerializeHandler is
                // supplied as the write path.
                JsonObjectInfoValues<PatternAccuracyDescriptor> objectInfo = new JsonObjectInfoValues<PatternAccuracyDescriptor>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new PatternAccuracyDescriptor() { MinComplexity = (ulong)args[0] },
                    PropertyMetadataInitializer = _ => PatternAccuracyDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = PatternAccuracyDescriptorCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(PatternAccuracyDescriptor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, types: [], modifiers: null),
                    SerializeHandler = PatternAccuracyDescriptorSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PatternAccuracyDescriptor>(options, objectInfo);
                // No type-wide number-handling override, so MinComplexity follows the options and
                // its own property settings.
                jsonTypeInfo.NumberHandling = null;
            }

            // Recorded on both paths, so this metadata reports the context as its origin whether
            // it came from the helper or from CreateObjectInfo.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
