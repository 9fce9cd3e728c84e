/*
 * Supplies System.Text.Json metadata for the WebAuthn extension input and output models, the
 * authenticator attachment and transport enums, and the COSE algorithm enum. Each type follows the
 * same pattern. A public property caches a JsonTypeInfo obtained from Options.GetTypeInfo. A
 * matching Create_ method builds that metadata from the options. A static PropInit method lists
 * the type's properties with their JSON names, accessors, converters and null-skipping rules.
 * Object types refer to one another through property types, so serializing the client outputs also
 * walks the credProps, prf and largeBlob metadata defined here. Nested types such as the PRF
 * values are reached the same way.
 */
namespace Fido2NetLib.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Fido2NetLib.Objects;
    using Fido2NetLib.Objects.COSE;

    /// <summary>
    /// Metadata for the WebAuthn extension inputs and outputs, the attachment and transport enums and
    /// the COSE algorithm.
    /// </summary>
    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Typed metadata for the extension results object, for callers that pass it directly to
        /// JsonSerializer so no runtime lookup by type is needed.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsClientOutputs> AuthenticationExtensionsClientOutputs
        {
            // The first read asks the options for the metadata and stores it in the backing field;
            // later reads return the stored instance because ??= only assigns while the field is
            // still null. The cast assumes the options resolve this type to a JsonTypeInfo of the
            // same generic type.
            get => _AuthenticationExtensionsClientOutputs ??= (JsonTypeInfo<AuthenticationExtensionsClientOutputs>)Options.GetTypeInfo(typeof(AuthenticationExtensionsClientOutputs));
        }

        /// <summary>
        /// Builds the object metadata for the client outputs from the given options. It runs either
        /// the runtime-converter path or the generated-property path, and in both cases marks this
        /// context as the resolver before returning.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsClientOutputs> Create_AuthenticationExtensionsClientOutputs(JsonSerializerOptions options)
        {
            // When the helper reports a type info (judged by its name, because a converter
            // registered at runtime applies), that instance is kept and the property list below is
            // never built. Otherwise the generated description is used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsClientOutputs>(options, out JsonTypeInfo<AuthenticationExtensionsClientOutputs> jsonTypeInfo))
            {
                // Describes how to create and fill an instance. A parameterless constructor makes
                // the object, and properties are assigned afterward through setters. The property
                // initializer is a lambda, so the seven property descriptions are only created
                // when the serializer asks for them. SerializeHandler is null, so no fast-path
                // writer is supplied and serialization goes through the property metadata.
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsClientOutputs>
                {
                    ObjectCreator = () => new AuthenticationExtensionsClientOutputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsClientOutputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                // Turns the description into a JsonTypeInfo bound to these options; the options
                // are captured again inside the property initializer so that property metadata
                // uses the same settings.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsClientOutputs>(options, objectInfo);
                // Null means no type-level override, so number handling for this type follows
                // whatever the options and property settings say.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the source of the metadata, so that the type info is
            // associated with this resolver rather than another one in the options' chain.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Produces one JsonPropertyInfo per serialized member, in array order, which is also the
        /// order the properties are written. Each entry pairs the CLR property name with its JSON
        /// name, a getter and setter, and an ignore rule.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsClientOutputsPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below. Adding a member
            // without enlarging it would throw IndexOutOfRangeException, and enlarging it without
            // filling the slot leaves a null entry.
            var properties = new JsonPropertyInfo[7];

            // Maps Example to the JSON key "example.extension.bool". The dots are part of a single
            // member name, not a path into nested objects. A value of true is written as
            // "example.extension.bool":true, and a null value is left out entirely because of
            // WhenWritingNull.
            var info0 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).Example,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).Example = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Example",
                JsonPropertyName = "example.extension.bool",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("Example", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            // Each description is turned into live property metadata with the same options, so
            // converters and naming for the property type resolve consistently with the parent.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            // AppID is a nullable bool under the short key "appid". A null value omits the key on
            // write, so output only reports this extension when it has a value. When reading, a
            // missing key leaves the property at its default from the parameterless constructor.
            var info1 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).AppID,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).AppID = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AppID",
                JsonPropertyName = "appid",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("AppID", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info1);

            // Extensions is a string array written as "exts", for example ["a","b"] for two
            // entries. A null array is skipped, while an empty array is still written as []
            // because only null triggers WhenWritingNull.
            var info2 = new JsonPropertyInfoValues<string[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).Extensions,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).Extensions = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Extensions",
                JsonPropertyName = "exts",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("Extensions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string[]), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string[]>(options, info2);

            // UserVerificationMethod is a jagged ulong array under "uvm". Each inner array becomes
            // a nested JSON array of numbers, so two rows of three values serialize as
            // [[1,2,3],[4,5,6]]. With no converter given, element handling comes from the metadata
            // the options resolve for ulong[][].
            var info3 = new JsonPropertyInfoValues<ulong[][]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).UserVerificationMethod,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).UserVerificationMethod = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserVerificationMethod",
                JsonPropertyName = "uvm",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("UserVerificationMethod", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ulong[][]), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<ulong[][]>(options, info3);

            // CredProps is a nested object under "credProps". Its members come from the
            // CredentialPropertiesOutput metadata built later in this context, so it serializes
            // as, for example, {"rk":true}.
            var info4 = new JsonPropertyInfoValues<CredentialPropertiesOutput>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).CredProps,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).CredProps = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CredProps",
                JsonPropertyName = "credProps",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("CredProps", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(CredentialPropertiesOutput), Array.Empty<Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<CredentialPropertiesOutput>(options, info4);

            // PRF results are nested under "prf" and described by the
            // AuthenticationExtensionsPRFOutputs metadata, which in turn nests the PRF values
            // type.
            var info5 = new JsonPropertyInfoValues<AuthenticationExtensionsPRFOutputs>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).PRF,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).PRF = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PRF",
                JsonPropertyName = "prf",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("PRF", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsPRFOutputs), Array.Empty<Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsPRFOutputs>(options, info5);

            // LargeBlob results go under "largeBlob"; their three members and the base64url
            // handling of the blob are defined in the large-blob outputs metadata.
            var info6 = new JsonPropertyInfoValues<AuthenticationExtensionsLargeBlobOutputs>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsClientOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsClientOutputs)obj).LargeBlob,
                Setter = static (obj, value) => ((AuthenticationExtensionsClientOutputs)obj).LargeBlob = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LargeBlob",
                JsonPropertyName = "largeBlob",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsClientOutputs).GetProperty("LargeBlob", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsLargeBlobOutputs), Array.Empty<Type>(), null),
            };

            // Fills the seventh and last slot (index 6), matching the array size allocated at the
            // start of the method.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsLargeBlobOutputs>(options, info6);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the large-blob extension inputs, built lazily through the
        /// options like the other properties in this class.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsLargeBlobInputs> AuthenticationExtensionsLargeBlobInputs
        {
            get => _AuthenticationExtensionsLargeBlobInputs ??= (JsonTypeInfo<AuthenticationExtensionsLargeBlobInputs>)Options.GetTypeInfo(typeof(AuthenticationExtensionsLargeBlobInputs));
        }

        /// <summary>
        /// Same construction as the client outputs. The only difference is the property list, which
        /// here holds support, read and write.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsLargeBlobInputs> Create_AuthenticationExtensionsLargeBlobInputs(JsonSerializerOptions options)
        {
            // A runtime custom converter for the input type, if reported, replaces all of the
            // property metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsLargeBlobInputs>(options, out JsonTypeInfo<AuthenticationExtensionsLargeBlobInputs> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsLargeBlobInputs>
                {
                    ObjectCreator = () => new AuthenticationExtensionsLargeBlobInputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsLargeBlobInputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobInputs).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsLargeBlobInputs>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lists three members: support, read and write. Every one is nullable and skipped when
        /// null, so a request that only sets read serializes as {"read":true}.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsLargeBlobInputsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            // Support is a nullable LargeBlobSupport enum. Its converter is left null, so the JSON
            // form comes from whatever metadata the options resolve for that enum type.
            var info0 = new JsonPropertyInfoValues<LargeBlobSupport?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobInputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsLargeBlobInputs)obj).Support,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobInputs)obj).Support = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Support",
                JsonPropertyName = "support",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobInputs).GetProperty("Support", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(LargeBlobSupport?), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<LargeBlobSupport?>(options, info0);

            // Read is a nullable bool under "read"; null omits it, while true or false are written
            // as JSON literals.
            var info1 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobInputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsLargeBlobInputs)obj).Read,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobInputs)obj).Read = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Read",
                JsonPropertyName = "read",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobInputs).GetProperty("Read", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info1);

            // Write holds raw bytes. It uses Base64UrlConverter passed through ExpandConverter
            // instead of the default byte[] handling, which in System.Text.Json is standard Base64
            // text. The cast requires ExpandConverter to return a converter typed for byte[].
            var info2 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobInputs),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
                Getter = static obj => ((AuthenticationExtensionsLargeBlobInputs)obj).Write,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobInputs)obj).Write = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Write",
                JsonPropertyName = "write",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobInputs).GetProperty("Write", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(byte[]), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info2);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the large-blob extension outputs.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsLargeBlobOutputs> AuthenticationExtensionsLargeBlobOutputs
        {
            get => _AuthenticationExtensionsLargeBlobOutputs ??= (JsonTypeInfo<AuthenticationExtensionsLargeBlobOutputs>)Options.GetTypeInfo(typeof(AuthenticationExtensionsLargeBlobOutputs));
        }

        /// <summary>
        /// Builds the outputs metadata from a parameterless constructor plus three settable
        /// properties, with the same runtime-converter check and resolver assignment as the other
        /// object types.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsLargeBlobOutputs> Create_AuthenticationExtensionsLargeBlobOutputs(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsLargeBlobOutputs>(options, out JsonTypeInfo<AuthenticationExtensionsLargeBlobOutputs> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsLargeBlobOutputs>
                {
                    ObjectCreator = () => new AuthenticationExtensionsLargeBlobOutputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsLargeBlobOutputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobOutputs).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsLargeBlobOutputs>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes supported, blob and written, each omitted when null. An output carrying only a
        /// blob and a success flag would be written with just "blob" and "written".
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsLargeBlobOutputsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            // Supported is a nullable bool under "supported".
            var info0 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsLargeBlobOutputs)obj).Supported,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobOutputs)obj).Supported = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Supported",
                JsonPropertyName = "supported",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobOutputs).GetProperty("Supported", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            // Blob bytes are encoded with the same Base64UrlConverter as the input Write property,
            // so a blob read back from an output uses the same text form as one sent for writing.
            var info1 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobOutputs),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
                Getter = static obj => ((AuthenticationExtensionsLargeBlobOutputs)obj).Blob,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobOutputs)obj).Blob = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Blob",
                JsonPropertyName = "blob",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobOutputs).GetProperty("Blob", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(byte[]), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

            // Written is a nullable bool under "written", filling the last of the three slots.
            var info2 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsLargeBlobOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsLargeBlobOutputs)obj).Written,
                Setter = static (obj, value) => ((AuthenticationExtensionsLargeBlobOutputs)obj).Written = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Written",
                JsonPropertyName = "written",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsLargeBlobOutputs).GetProperty("Written", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info2);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the PRF extension inputs.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsPRFInputs> AuthenticationExtensionsPRFInputs
        {
            get => _AuthenticationExtensionsPRFInputs ??= (JsonTypeInfo<AuthenticationExtensionsPRFInputs>)Options.GetTypeInfo(typeof(AuthenticationExtensionsPRFInputs));
        }

        /// <summary>
        /// Creates PRF input objects through the parameterless constructor and assigns eval and
        /// evalByCredential through setters.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsPRFInputs> Create_AuthenticationExtensionsPRFInputs(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsPRFInputs>(options, out JsonTypeInfo<AuthenticationExtensionsPRFInputs> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsPRFInputs>
                {
                    ObjectCreator = () => new AuthenticationExtensionsPRFInputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsPRFInputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFInputs).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsPRFInputs>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Two members: eval, a single pair of PRF values, and evalByCredential, one nullable
        /// key/value pair. Both are skipped when null.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsPRFInputsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // Eval is a nested PRF values object under "eval", using the
            // AuthenticationExtensionsPRFValues metadata for its first and second byte arrays.
            var info0 = new JsonPropertyInfoValues<AuthenticationExtensionsPRFValues>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFInputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsPRFInputs)obj).Eval,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFInputs)obj).Eval = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Eval",
                JsonPropertyName = "eval",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFInputs).GetProperty("Eval", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsPRFValues), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsPRFValues>(options, info0);

            // EvalByCredential is typed as one nullable KeyValuePair, not a dictionary. Its JSON
            // is therefore a single object whose members come from the pair metadata defined
            // below, not a map of many credential ids. When the pair has no value it is omitted.
            var info1 = new JsonPropertyInfoValues<KeyValuePair<string, AuthenticationExtensionsPRFValues>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFInputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsPRFInputs)obj).EvalByCredential,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFInputs)obj).EvalByCredential = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EvalByCredential",
                JsonPropertyName = "evalByCredential",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFInputs).GetProperty("EvalByCredential", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>?), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?>(options, info1);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the PRF extension outputs.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsPRFOutputs> AuthenticationExtensionsPRFOutputs
        {
            get => _AuthenticationExtensionsPRFOutputs ??= (JsonTypeInfo<AuthenticationExtensionsPRFOutputs>)Options.GetTypeInfo(typeof(AuthenticationExtensionsPRFOutputs));
        }

        /// <summary>
        /// Builds the PRF outputs metadata. It follows the same pattern as the inputs, with enabled
        /// and results as the members.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsPRFOutputs> Create_AuthenticationExtensionsPRFOutputs(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsPRFOutputs>(options, out JsonTypeInfo<AuthenticationExtensionsPRFOutputs> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsPRFOutputs>
                {
                    ObjectCreator = () => new AuthenticationExtensionsPRFOutputs(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsPRFOutputsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFOutputs).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsPRFOutputs>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Two members. The ignore rules differ: enabled is always considered for writing, while
        /// results is skipped when null.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsPRFOutputsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // Enabled is a plain bool with no ignore condition, so it falls back to the options'
            // default ignore rule. Under default options a false value is still written, as
            // "enabled":false.
            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsPRFOutputs)obj).Enabled,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFOutputs)obj).Enabled = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Enabled",
                JsonPropertyName = "enabled",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFOutputs).GetProperty("Enabled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            // Results reuses the PRF values metadata under "results" and is omitted when null.
            var info1 = new JsonPropertyInfoValues<AuthenticationExtensionsPRFValues>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFOutputs),
                Converter = null,
                Getter = static obj => ((AuthenticationExtensionsPRFOutputs)obj).Results,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFOutputs)obj).Results = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Results",
                JsonPropertyName = "results",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFOutputs).GetProperty("Results", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsPRFValues), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsPRFValues>(options, info1);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the PRF values pair, shared by eval, results and the value
        /// side of evalByCredential.
        /// </summary>
        public JsonTypeInfo<AuthenticationExtensionsPRFValues> AuthenticationExtensionsPRFValues
        {
            get => _AuthenticationExtensionsPRFValues ??= (JsonTypeInfo<AuthenticationExtensionsPRFValues>)Options.GetTypeInfo(typeof(AuthenticationExtensionsPRFValues));
        }

        /// <summary>
        /// Creates PRF value objects with the parameterless constructor and fills first and second
        /// through setters.
        /// </summary>
        private JsonTypeInfo<AuthenticationExtensionsPRFValues> Create_AuthenticationExtensionsPRFValues(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticationExtensionsPRFValues>(options, out JsonTypeInfo<AuthenticationExtensionsPRFValues> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AuthenticationExtensionsPRFValues>
                {
                    ObjectCreator = () => new AuthenticationExtensionsPRFValues(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationExtensionsPRFValuesPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFValues).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AuthenticationExtensionsPRFValues>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Both members are byte arrays encoded with Base64UrlConverter. They differ in their
        /// ignore rules: first has none, so it defers to the options, while second is skipped when
        /// null.
        /// </summary>
        private static JsonPropertyInfo[] AuthenticationExtensionsPRFValuesPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // First has no ignore condition, so with default options a null First is written as
            // "first":null instead of being dropped.
            var info0 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFValues),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
                Getter = static obj => ((AuthenticationExtensionsPRFValues)obj).First,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFValues)obj).First = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "First",
                JsonPropertyName = "first",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFValues).GetProperty("First", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(byte[]), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info0);

            // Second is omitted when null. A values object with only First set therefore
            // serializes with the single member "first".
            var info1 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AuthenticationExtensionsPRFValues),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
                Getter = static obj => ((AuthenticationExtensionsPRFValues)obj).Second,
                Setter = static (obj, value) => ((AuthenticationExtensionsPRFValues)obj).Second = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Second",
                JsonPropertyName = "second",
                AttributeProviderFactory = static () => typeof(AuthenticationExtensionsPRFValues).GetProperty("Second", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(byte[]), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the string-keyed pair that carries per-credential PRF values.
        /// </summary>
        public JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>> KeyValuePairStringAuthenticationExtensionsPRFValues
        {
            get => _KeyValuePairStringAuthenticationExtensionsPRFValues ??= (JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>>)Options.GetTypeInfo(typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>));
        }

        /// <summary>
        /// KeyValuePair has read-only Key and Value, so this metadata builds pairs through the
        /// two-argument constructor instead of creating an empty instance and setting properties.
        /// </summary>
        private JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>> Create_KeyValuePairStringAuthenticationExtensionsPRFValues(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<KeyValuePair<string, AuthenticationExtensionsPRFValues>>(options, out JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>> jsonTypeInfo))
            {
                // ObjectCreator is null and the parameterized creator is used instead. The
                // deserializer collects the constructor arguments by position, then calls new
                // KeyValuePair(args[0], args[1]). For example, {"Key":"abc","Value":{...}} yields
                // args[0] = "abc" and args[1] = the parsed PRF values.
                var objectInfo = new JsonObjectInfoValues<KeyValuePair<string, AuthenticationExtensionsPRFValues>>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new KeyValuePair<string, AuthenticationExtensionsPRFValues>((string)args[0], (AuthenticationExtensionsPRFValues)args[1]),
                    PropertyMetadataInitializer = _ => KeyValuePairStringAuthenticationExtensionsPRFValuesPropInit(options),
                    ConstructorParameterMetadataInitializer = KeyValuePairStringAuthenticationExtensionsPRFValuesCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, new[] {typeof(string), typeof(AuthenticationExtensionsPRFValues)}, modifiers: null),
                    SerializeHandler = null,
                };

                // Combines the parameterized creator, the property list and the constructor
                // parameter list into the pair's object metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes Key and Value for writing and for matching constructor arguments. Both JSON
        /// names are null, so the written names come from the CLR names Key and Value, subject to
        /// any naming policy on the options.
        /// </summary>
        private static JsonPropertyInfo[] KeyValuePairStringAuthenticationExtensionsPRFValuesPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // Setter is null because Key cannot be assigned after construction; on read its value
            // reaches the pair only through the constructor's key parameter.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>),
                Converter = null,
                Getter = static obj => ((KeyValuePair<string, AuthenticationExtensionsPRFValues>)obj).Key,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>).GetProperty("Key", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Value has no setter and is supplied through the constructor's value parameter. Its
            // JSON shape is the PRF values object described earlier.
            var info1 = new JsonPropertyInfoValues<AuthenticationExtensionsPRFValues>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>),
                Converter = null,
                Getter = static obj => ((KeyValuePair<string, AuthenticationExtensionsPRFValues>)obj).Value,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>).GetProperty("Value", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsPRFValues), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsPRFValues>(options, info1);

            return properties;
        }

        /// <summary>
        /// Lists the constructor parameters in position order. Their positions must match the
        /// indexes read by the parameterized creator, with 0 for key and 1 for value, or arguments
        /// would be cast to the wrong types.
        /// </summary>
        private static JsonParameterInfoValues[] KeyValuePairStringAuthenticationExtensionsPRFValuesCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // Named "key" so it can be paired with the Key property when reading. Neither
                // parameter has a default value, and both are marked nullable because string and
                // the PRF values class are reference types.
                Name = "key",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },

            new()
            {
                Name = "value",
                ParameterType = typeof(AuthenticationExtensionsPRFValues),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Cached typed metadata for the nullable pair type used by EvalByCredential.
        /// </summary>
        public JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?> NullableKeyValuePairStringAuthenticationExtensionsPRFValues
        {
            get => _NullableKeyValuePairStringAuthenticationExtensionsPRFValues ??= (JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?>)Options.GetTypeInfo(typeof(KeyValuePair<string, AuthenticationExtensionsPRFValues>?));
        }

        /// <summary>
        /// Builds value-style metadata for the nullable pair. It has no property list of its own
        /// and delegates to the non-nullable pair's converter.
        /// </summary>
        private JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?> Create_NullableKeyValuePairStringAuthenticationExtensionsPRFValues(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<KeyValuePair<string, AuthenticationExtensionsPRFValues>?>(options, out JsonTypeInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?> jsonTypeInfo))
            {
                // The nullable converter handles JSON null and HasValue itself, and passes any
                // non-null payload to the converter resolved for the underlying pair type.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<KeyValuePair<string, AuthenticationExtensionsPRFValues>>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<KeyValuePair<string, AuthenticationExtensionsPRFValues>?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached typed metadata for the credential properties output.
        /// </summary>
        public JsonTypeInfo<CredentialPropertiesOutput> CredentialPropertiesOutput
        {
            get => _CredentialPropertiesOutput ??= (JsonTypeInfo<CredentialPropertiesOutput>)Options.GetTypeInfo(typeof(CredentialPropertiesOutput));
        }

        /// <summary>
        /// Creates credential properties objects with the parameterless constructor and fills their
        /// single member through its setter.
        /// </summary>
        private JsonTypeInfo<CredentialPropertiesOutput> Create_CredentialPropertiesOutput(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<CredentialPropertiesOutput>(options, out JsonTypeInfo<CredentialPropertiesOutput> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<CredentialPropertiesOutput>
                {
                    ObjectCreator = () => new CredentialPropertiesOutput(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CredentialPropertiesOutputPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(CredentialPropertiesOutput).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<CredentialPropertiesOutput>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Holds a single member, so the array has length one and the object is written as
        /// {"rk":...}.
        /// </summary>
        private static JsonPropertyInfo[] CredentialPropertiesOutputPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            // Rk is a non-nullable bool with no ignore condition. Under default options it is
            // therefore written even when false, as "rk":false.
            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialPropertiesOutput),
                Converter = null,
                Getter = static obj => ((CredentialPropertiesOutput)obj).Rk,
                Setter = static (obj, value) => ((CredentialPropertiesOutput)obj).Rk = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Rk",
                JsonPropertyName = "rk",
                AttributeProviderFactory = static () => typeof(CredentialPropertiesOutput).GetProperty("Rk", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            return properties;
        }

        /// <summary>
        /// Cached typed metadata for the authenticator attachment enum.
        /// </summary>
        public JsonTypeInfo<AuthenticatorAttachment> AuthenticatorAttachment
        {
            get => _AuthenticatorAttachment ??= (JsonTypeInfo<AuthenticatorAttachment>)Options.GetTypeInfo(typeof(AuthenticatorAttachment));
        }

        /// <summary>
        /// Value metadata for the attachment enum, serialized as a string instead of an object.
        /// </summary>
        private JsonTypeInfo<AuthenticatorAttachment> Create_AuthenticatorAttachment(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorAttachment>(options, out JsonTypeInfo<AuthenticatorAttachment> jsonTypeInfo))
            {
                // JsonStringEnumConverter writes enum members as names instead of numbers. The
                // converter is passed through ExpandConverter before the value metadata is created
                // from it.
                JsonConverter converter = ExpandConverter(typeof(AuthenticatorAttachment), new JsonStringEnumConverter<AuthenticatorAttachment>(), options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AuthenticatorAttachment>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached typed metadata for the nullable attachment enum.
        /// </summary>
        public JsonTypeInfo<AuthenticatorAttachment?> NullableAuthenticatorAttachment
        {
            get => _NullableAuthenticatorAttachment ??= (JsonTypeInfo<AuthenticatorAttachment?>)Options.GetTypeInfo(typeof(AuthenticatorAttachment?));
        }

        private JsonTypeInfo<AuthenticatorAttachment?> Create_NullableAuthenticatorAttachment(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorAttachment?>(options, out JsonTypeInfo<AuthenticatorAttachment?> jsonTypeInfo))
            {
                // Wraps the attachment converter so that JSON null maps to a null value. A present
                // value goes through the string enum converter of the underlying type.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<AuthenticatorAttachment>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AuthenticatorAttachment?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached typed metadata for the authenticator transport enum.
        /// </summary>
        public JsonTypeInfo<AuthenticatorTransport> AuthenticatorTransport
        {
            get => _AuthenticatorTransport ??= (JsonTypeInfo<AuthenticatorTransport>)Options.GetTypeInfo(typeof(AuthenticatorTransport));
        }

        private JsonTypeInfo<AuthenticatorTransport> Create_AuthenticatorTransport(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorTransport>(options, out JsonTypeInfo<AuthenticatorTransport> jsonTypeInfo))
            {
                // Transports are also written by name through JsonStringEnumConverter, so each
                // array element below becomes a JSON string.
                JsonConverter converter = ExpandConverter(typeof(AuthenticatorTransport), new JsonStringEnumConverter<AuthenticatorTransport>(), options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AuthenticatorTransport>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached typed metadata for arrays of transports.
        /// </summary>
        public JsonTypeInfo<AuthenticatorTransport[]> AuthenticatorTransportArray
        {
            get => _AuthenticatorTransportArray ??= (JsonTypeInfo<AuthenticatorTransport[]>)Options.GetTypeInfo(typeof(AuthenticatorTransport[]));
        }

        private JsonTypeInfo<AuthenticatorTransport[]> Create_AuthenticatorTransportArray(JsonSerializerOptions options)
        {
            // As with object types, a reported runtime converter replaces the generated array
            // metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<AuthenticatorTransport[]>(options, out JsonTypeInfo<AuthenticatorTransport[]> jsonTypeInfo))
            {
                // Arrays need no creator or fast-path handler here, so both are null and the array
                // metadata handles creation.
                var info = new JsonCollectionInfoValues<AuthenticatorTransport[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = null
                };

                // Array metadata is keyed by the element type. Elements use the transport
                // metadata, so a two-element array serializes as a JSON array of two strings.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<AuthenticatorTransport>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached typed metadata for the COSE algorithm enum.
        /// </summary>
        public JsonTypeInfo<Algorithm> Algorithm
        {
            get => _Algorithm ??= (JsonTypeInfo<Algorithm>)Options.GetTypeInfo(typeof(Algorithm));
        }

        private JsonTypeInfo<Algorithm> Create_Algorithm(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Algorithm>(options, out JsonTypeInfo<Algorithm> jsonTypeInfo))
            {
                // Uses the default enum converter instead of the string converter used for
                // attachment and transport. Under default options a member whose value is 5 is
                // written as the number 5, not as its name.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<Algorithm>(options, JsonMetadataServices.GetEnumConverter<Algorithm>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
