/*
 * Describes to System.Text.Json how to create, read and write BiometricStatusReport, arrays of it,
 * CodeAccuracyDescriptor and CredentialCreateOptions for this serializer context. Each public
 * type-info property lazily asks Options for its JsonTypeInfo. That request reaches a Create_
 * method, which either keeps a type info handed back by TryGetTypeInfoForRuntimeCustomConverter or
 * builds one from three parts: a property table, a constructor-parameter table and, where present,
 * a direct write handler. The creator lambdas read required members out of an argument array by
 * the positions in the parameter tables, so those tables and lambdas must change together.
 * CredentialCreateOptions has no write handler, so it is always written through its property
 * table.
 */
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8597 // Thrown value may be null
#pragma warning disable CA1507 // Use nameof to express symbol names
#pragma warning disable CA1869 // Avoid creating a new 'JsonSerializerOptions' instance for every serialization operation

namespace Fido2NetLib.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Fido2NetLib.Objects;

    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// This builds the property metadata for BiometricStatusReport: a required number and a
        /// required string followed by five optional strings. The array order is the order used
        /// when writing through the metadata path.
        /// </summary>
        private static JsonPropertyInfo[]? BiometricStatusReportPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. An unfilled slot would stay
            // null inside the array handed to the serializer.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            // The getter and setter cast the boxed object straight to BiometricStatusReport. This
            // table may therefore only be used for that type. AttributeProviderFactory looks the
            // property up lazily by name and type, so attributes are read only if something asks
            // for them.
            JsonPropertyInfoValues<ushort> info0 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).CertLevel,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).CertLevel = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertLevel",
                JsonPropertyName = "certLevel",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("CertLevel", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ushort), Array.Empty<Type>(), null)
            };

            // CreatePropertyInfo combines these values with the options to produce the runtime
            // property description. Because Converter is null, the converter for ushort comes from
            // the options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Marking CertLevel required makes deserialization fail with a JsonException when the
            // JSON object has no certLevel member. Without this, a missing value would quietly
            // become 0.
            properties[0].IsRequired = true;

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).Modality,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).Modality = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Modality",
                JsonPropertyName = "modality",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("Modality", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            // Modality is the second required member. It also appears at Position 1 in the
            // constructor-parameter table, so both places must keep the same member.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;
            // Clearing both nullability flags lets options that respect nullable annotations
            // reject a JSON null for modality, both when reading and when writing. Under other
            // options the flags have no effect.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).EffectiveDate,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).EffectiveDate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EffectiveDate",
                JsonPropertyName = "effectiveDate",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("EffectiveDate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            // From here on, the string members are optional. They have no IsRequired and keep
            // their default nullability, so an absent or null value is accepted on read.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<string> info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).CertificationDescriptor,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).CertificationDescriptor = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationDescriptor",
                JsonPropertyName = "certificationDescriptor",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("CertificationDescriptor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<string> info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).CertificateNumber,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).CertificateNumber = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificateNumber",
                JsonPropertyName = "certificateNumber",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("CertificateNumber", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<string> info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).CertificationPolicyVersion,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).CertificationPolicyVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationPolicyVersion",
                JsonPropertyName = "certificationPolicyVersion",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("CertificationPolicyVersion", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<string> info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(BiometricStatusReport),
                Converter = null,
                Getter = static (obj) => ((BiometricStatusReport)obj).CertificationRequirementsVersion,
                Setter = static (obj, value) => ((BiometricStatusReport)obj).CertificationRequirementsVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CertificationRequirementsVersion",
                JsonPropertyName = "certificationRequirementsVersion",
                AttributeProviderFactory = static () => typeof(BiometricStatusReport).GetProperty("CertificationRequirementsVersion", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Array.Empty<Type>(), null)
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // The returned order is the order used on the metadata write path. It matches the
            // order of the writes in BiometricStatusReportSerializeHandler, so both paths produce
            // members in the same sequence.
            return properties;
        }

        /// <summary>
        /// The attribute only silences an unused-parameter style diagnostic. It does not change how
        /// the handler runs.
        /// </summary>
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Workaround for https://github.com/dotnet/linker/issues/2715")]
        private void BiometricStatusReportSerializeHandler(Utf8JsonWriter writer, BiometricStatusReport? value)
        {
            // A null report becomes a JSON null rather than an empty object. The array handler
            // relies on this for null elements.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // This direct write path emits all seven members on every call. It never consults the
            // per-property ignore conditions, so a null optional string still appears in the
            // output.
            writer.WriteStartObject();

            // Utf8JsonWriter has no ushort overload, so the value is widened to int. Every ushort
            // (0 to 65535) fits, so CertLevel 3 is written as "certLevel":3.
            writer.WriteNumber(PropName_certLevel, value.CertLevel);
            // When Modality is null, this WriteString overload writes "modality":null. The
            // nullability flags set in the property table are not checked on this path.
            writer.WriteString(PropName_modality, value.Modality);
            writer.WriteString(PropName_effectiveDate, value.EffectiveDate);
            writer.WriteString(PropName_certificationDescriptor, value.CertificationDescriptor);
            writer.WriteString(PropName_certificateNumber, value.CertificateNumber);
            writer.WriteString(PropName_certificationPolicyVersion, value.CertificationPolicyVersion);
            writer.WriteString(PropName_certificationRequirementsVersion, value.CertificationRequirementsVersion);

            // WriteEndObject must pair with the WriteStartObject above. Returning early between
            // them would leave the writer in an unbalanced state.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Each entry describes one slot of the object[] that the object creator receives. Position
        /// is the array index, and Name ties the slot to the JSON member that fills it.
        /// </summary>
        private static JsonParameterInfoValues[]? BiometricStatusReportCtorParamInit() => new JsonParameterInfoValues[]
{
            new JsonParameterInfoValues
            {
                // IsMemberInitializer marks this slot as a value assigned through an object
                // initializer after the parameterless constructor runs, not as a real constructor
                // argument. HasDefaultValue false means there is no fallback value when the member
                // is absent.
                Name = "CertLevel",
                ParameterType = typeof(ushort),
                Position = 0,
                HasDefaultValue = false,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "Modality",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                IsNullable = false,
                IsMemberInitializer = true
            }
};

        /// <summary>
        /// The first read asks Options for the type info and caches it in the backing field, and
        /// later reads reuse it. The cast assumes the options resolve BiometricStatusReport[] to a
        /// JsonTypeInfo of exactly that type.
        /// </summary>
        public JsonTypeInfo<BiometricStatusReport[]> BiometricStatusReportArray => _BiometricStatusReportArray ??= (JsonTypeInfo<BiometricStatusReport[]>)Options.GetTypeInfo(typeof(BiometricStatusReport[]));

        /// <summary>
        /// This builds the type info for BiometricStatusReport[]. Reading uses the array metadata;
        /// writing uses BiometricStatusReportArraySerializeHandler.
        /// </summary>
        private JsonTypeInfo<BiometricStatusReport[]> Create_BiometricStatusReportArray(JsonSerializerOptions options)
        {
            // When the call returns true, the type info it provides is kept as it is, and none of
            // the array metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<BiometricStatusReport[]>(options, out JsonTypeInfo<BiometricStatusReport[]> jsonTypeInfo))
            {
                // ObjectCreator is null because the array type info builds arrays itself from the
                // elements it reads.
                JsonCollectionInfoValues<BiometricStatusReport[]> info = new JsonCollectionInfoValues<BiometricStatusReport[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = BiometricStatusReportArraySerializeHandler
                };

                // CreateArrayInfo resolves the element type's metadata through the same options.
                // The elements are therefore read with the BiometricStatusReport description.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
                // Setting default clears any type-level number handling, so the setting from the
                // options applies.
                jsonTypeInfo.NumberHandling = default;
            }
            // This line runs on both branches, so every returned type info records this context as
            // the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Workaround for https://github.com/dotnet/linker/issues/2715")]
        private void BiometricStatusReportArraySerializeHandler(Utf8JsonWriter writer, BiometricStatusReport[]? value)
        {
            // A null array is written as JSON null, not as an empty array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Each element goes through the object handler. For example, an array holding one
            // report and one null writes [{"certLevel":3,...},null].
            writer.WriteStartArray();

            // The loop visits elements in index order, so the output order matches the array order
            // exactly.
            for (int i = 0; i < value.Length; i++)
            {
                // The element handler writes its own start and end object markers, so nothing else
                // is needed between elements.
                BiometricStatusReportSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// The same lazy caching is used here as for the array property: the first access resolves
        /// through Options, and later reads reuse the stored value.
        /// </summary>
        public JsonTypeInfo<CodeAccuracyDescriptor> CodeAccuracyDescriptor => _CodeAccuracyDescriptor ??= (JsonTypeInfo<CodeAccuracyDescriptor>)Options.GetTypeInfo(typeof(CodeAccuracyDescriptor));

        private JsonTypeInfo<CodeAccuracyDescriptor> Create_CodeAccuracyDescriptor(JsonSerializerOptions options)
        {
            // When the call returns true, the provided type info replaces all of the object
            // metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<CodeAccuracyDescriptor>(options, out JsonTypeInfo<CodeAccuracyDescriptor> jsonTypeInfo))
            {
                // The creator fills Base and MinLength from the argument slots by Position. For
                // example, {"minLength":4,"base":10} gives args[0]=10 and args[1]=4. MaxRetries
                // and BlockSlowdown are assigned afterwards through their setters, or keep 0 when
                // absent. The unboxing casts need the slots to hold ushort values, which the
                // parameter table's ParameterType declares.
                JsonObjectInfoValues<CodeAccuracyDescriptor> objectInfo = new JsonObjectInfoValues<CodeAccuracyDescriptor>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (object[] args) => new CodeAccuracyDescriptor()
                    {
                        Base = (ushort)args[0],
                        MinLength = (ushort)args[1]
                    },
                    PropertyMetadataInitializer = _ => CodeAccuracyDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = CodeAccuracyDescriptorCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(CodeAccuracyDescriptor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = CodeAccuracyDescriptorSerializeHandler
                };

                // The property initializer is a lambda that captures options. The property table
                // is therefore built from the same options that this type info is created with.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // This clears type-level number handling so that the options' setting governs all
                // four ushort members.
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The table has four ushort members. Base and MinLength are required; MaxRetries and
        /// BlockSlowdown are optional and fall back to 0 when missing.
        /// </summary>
        private static JsonPropertyInfo[]? CodeAccuracyDescriptorPropInit(JsonSerializerOptions options)
        {
            // The array must hold exactly four entries, one per member assigned below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            JsonPropertyInfoValues<ushort> info0 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CodeAccuracyDescriptor),
                Converter = null,
                Getter = static (obj) => ((CodeAccuracyDescriptor)obj).Base,
                Setter = static (obj, value) => ((CodeAccuracyDescriptor)obj).Base = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Base",
                JsonPropertyName = "base",
                AttributeProviderFactory = static () => typeof(CodeAccuracyDescriptor).GetProperty("Base", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ushort), Array.Empty<Type>(), null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Base is required, so JSON without "base" fails to deserialize instead of producing a
            // Base of 0.
            properties[0].IsRequired = true;

            JsonPropertyInfoValues<ushort> info1 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CodeAccuracyDescriptor),
                Converter = null,
                Getter = static (obj) => ((CodeAccuracyDescriptor)obj).MinLength,
                Setter = static (obj, value) => ((CodeAccuracyDescriptor)obj).MinLength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinLength",
                JsonPropertyName = "minLength",
                AttributeProviderFactory = static () => typeof(CodeAccuracyDescriptor).GetProperty("MinLength", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ushort), Array.Empty<Type>(), null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsRequired = true;

            JsonPropertyInfoValues<ushort> info2 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CodeAccuracyDescriptor),
                Converter = null,
                Getter = static (obj) => ((CodeAccuracyDescriptor)obj).MaxRetries,
                Setter = static (obj, value) => ((CodeAccuracyDescriptor)obj).MaxRetries = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxRetries",
                JsonPropertyName = "maxRetries",
                AttributeProviderFactory = static () => typeof(CodeAccuracyDescriptor).GetProperty("MaxRetries", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ushort), Array.Empty<Type>(), null)
            };

            // MaxRetries is not marked required and is not in the constructor-parameter table. It
            // is set through its setter only when the member is present in the JSON.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<ushort> info3 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CodeAccuracyDescriptor),
                Converter = null,
                Getter = static (obj) => ((CodeAccuracyDescriptor)obj).BlockSlowdown,
                Setter = static (obj, value) => ((CodeAccuracyDescriptor)obj).BlockSlowdown = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BlockSlowdown",
                JsonPropertyName = "blockSlowdown",
                AttributeProviderFactory = static () => typeof(CodeAccuracyDescriptor).GetProperty("BlockSlowdown", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ushort), Array.Empty<Type>(), null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Workaround for https://github.com/dotnet/linker/issues/2715")]
        private void CodeAccuracyDescriptorSerializeHandler(Utf8JsonWriter writer, CodeAccuracyDescriptor? value)
        {
            // A null descriptor is written as JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Each ushort is widened to int for WriteNumber. Every value from 0 to 65535 fits, so
            // a Base of 10 is written as "base":10.
            writer.WriteNumber(PropName_base, value.Base);
            writer.WriteNumber(PropName_minLength, value.MinLength);
            writer.WriteNumber(PropName_maxRetries, value.MaxRetries);
            writer.WriteNumber(PropName_blockSlowdown, value.BlockSlowdown);

            writer.WriteEndObject();
        }

        /// <summary>
        /// The two entries match, by Position, the args[0] and args[1] reads in the creator in
        /// Create_CodeAccuracyDescriptor. Reordering one without the other would assign values to
        /// the wrong members.
        /// </summary>
        private static JsonParameterInfoValues[]? CodeAccuracyDescriptorCtorParamInit() => new JsonParameterInfoValues[]
{
            new JsonParameterInfoValues
            {
                // The Name must match the member name that the serializer links to this slot.
                // Otherwise "base" from the JSON would not reach args[0].
                Name = "Base",
                ParameterType = typeof(ushort),
                Position = 0,
                HasDefaultValue = false,
                IsNullable = false,
                IsMemberInitializer = true
            },
            new JsonParameterInfoValues
            {
                Name = "MinLength",
                ParameterType = typeof(ushort),
                Position = 1,
                HasDefaultValue = false,
                IsNullable = false,
                IsMemberInitializer = true
            }
};

        /// <summary>
        /// The first access resolves and caches the type info; later reads return the cached value.
        /// </summary>
        public JsonTypeInfo<CredentialCreateOptions> CredentialCreateOptions => _CredentialCreateOptions ??= (JsonTypeInfo<CredentialCreateOptions>)Options.GetTypeInfo(typeof(CredentialCreateOptions));

        private JsonTypeInfo<CredentialCreateOptions> Create_CredentialCreateOptions(JsonSerializerOptions options)
        {
            // When the call returns true, the provided type info is used, and the four-slot
            // creator and eleven-entry property table below are skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<CredentialCreateOptions>(options, out JsonTypeInfo<CredentialCreateOptions> jsonTypeInfo))
            {
                // The four required members arrive in args in Position order: Rp, User, Challenge,
                // then PubKeyCredParams. Each one is cast to its declared type inside the object
                // initializer. All other members are assigned afterwards through their setters.
                JsonObjectInfoValues<CredentialCreateOptions> objectInfo = new JsonObjectInfoValues<CredentialCreateOptions>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (object[] args) => new CredentialCreateOptions()
                    {
                        Rp = (PublicKeyCredentialRpEntity)args[0],
                        User = (Fido2User)args[1],
                        Challenge = (byte[])args[2],
                        PubKeyCredParams = (IReadOnlyList<PubKeyCredParam>)args[3]
                    },
                    PropertyMetadataInitializer = _ => CredentialCreateOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = CredentialCreateOptionsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = null
                };

                // With SerializeHandler null, writing always goes through the property table. That
                // is the route that applies the Challenge converter and the WhenWritingNull
                // conditions.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The first four entries are required and non-nullable and match the constructor slots.
        /// The remaining seven are optional. The array order is the member order used when writing.
        /// </summary>
        private static JsonPropertyInfo[] CredentialCreateOptionsPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the eleven entries filled below.
            var properties = new JsonPropertyInfo[11];

            var info0 = new JsonPropertyInfoValues<PublicKeyCredentialRpEntity>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).Rp,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Rp = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Rp",
                JsonPropertyName = "rp",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Rp", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(PublicKeyCredentialRpEntity), Array.Empty<Type>(), null),
            };

            // The property info is created from the options, so the nested
            // PublicKeyCredentialRpEntity is read and written with whatever metadata those options
            // resolve for it.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<PublicKeyCredentialRpEntity>(options, info0);
            // Rp, User, Challenge and PubKeyCredParams are all required. Any one of them missing
            // from the JSON makes deserialization throw.
            properties[0].IsRequired = true;
            // With options that respect nullable annotations, these two flags make a JSON null for
            // rp an error on read and on write.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<Fido2User>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).User,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).User = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "User",
                JsonPropertyName = "user",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("User", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Fido2User), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<Fido2User>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Challenge uses an explicit Base64UrlConverter instance, passed through
            // ExpandConverter with the options, instead of the default byte[] converter from the
            // options. A different converter here changes the wire form of the challenge.
            var info2 = new JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = (JsonConverter<byte[]>)ExpandConverter(typeof(byte[]), new Base64UrlConverter(), options),
                Getter = static obj => ((CredentialCreateOptions)obj).Challenge,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Challenge = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Challenge",
                JsonPropertyName = "challenge",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Challenge", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(byte[]), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info2);
            properties[2].IsRequired = true;
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new JsonPropertyInfoValues<IReadOnlyList<PubKeyCredParam>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).PubKeyCredParams,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).PubKeyCredParams = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PubKeyCredParams",
                JsonPropertyName = "pubKeyCredParams",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("PubKeyCredParams", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(IReadOnlyList<PubKeyCredParam>), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<IReadOnlyList<PubKeyCredParam>>(options, info3);
            properties[3].IsRequired = true;
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // Timeout is an optional ulong. Because there is no ignore condition, it is written
            // even when its value is 0.
            var info4 = new JsonPropertyInfoValues<ulong>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).Timeout,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Timeout = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Timeout",
                JsonPropertyName = "timeout",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Timeout", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(ulong), Array.Empty<Type>(), null),
            };

            // Timeout has no IsRequired. A missing timeout leaves whatever value the object holds
            // after construction.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<ulong>(options, info4);

            var info5 = new JsonPropertyInfoValues<IReadOnlyList<PublicKeyCredentialDescriptor>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).ExcludeCredentials,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).ExcludeCredentials = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExcludeCredentials",
                JsonPropertyName = "excludeCredentials",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("ExcludeCredentials", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(IReadOnlyList<PublicKeyCredentialDescriptor>), Array.Empty<Type>(), null),
            };

            // ExcludeCredentials is optional but non-nullable. When it is absent from the JSON,
            // the property keeps the value it has after construction.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<IReadOnlyList<PublicKeyCredentialDescriptor>>(options, info5);
            // With annotation-respecting options, an explicit null for excludeCredentials is
            // rejected on read and on write.
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            // WhenWritingNull omits authenticatorSelection from the output when its value is null.
            // Reading is not affected.
            var info6 = new JsonPropertyInfoValues<AuthenticatorSelection>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).AuthenticatorSelection,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).AuthenticatorSelection = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AuthenticatorSelection",
                JsonPropertyName = "authenticatorSelection",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("AuthenticatorSelection", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticatorSelection), Array.Empty<Type>(), null),
            };

            // AuthenticatorSelection keeps default nullability, so a JSON null is accepted on
            // read.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<AuthenticatorSelection>(options, info6);

            var info7 = new JsonPropertyInfoValues<IReadOnlyList<PublicKeyCredentialHint>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).Hints,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Hints = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hints",
                JsonPropertyName = "hints",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Hints", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(IReadOnlyList<PublicKeyCredentialHint>), Array.Empty<Type>(), null),
            };

            // Hints follows the same pattern as ExcludeCredentials: optional on read, with null
            // rejected only under annotation-respecting options.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<IReadOnlyList<PublicKeyCredentialHint>>(options, info7);
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            var info8 = new JsonPropertyInfoValues<AttestationConveyancePreference>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).Attestation,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Attestation = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Attestation",
                JsonPropertyName = "attestation",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Attestation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AttestationConveyancePreference), Array.Empty<Type>(), null),
            };

            // Attestation has no converter here, so its JSON form depends on the converter that
            // the options resolve for AttestationConveyancePreference.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<AttestationConveyancePreference>(options, info8);

            var info9 = new JsonPropertyInfoValues<IReadOnlyList<AttestationStatementFormatIdentifier>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).AttestationFormats,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).AttestationFormats = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttestationFormats",
                JsonPropertyName = "attestationFormats",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("AttestationFormats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(IReadOnlyList<AttestationStatementFormatIdentifier>), Array.Empty<Type>(), null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<IReadOnlyList<AttestationStatementFormatIdentifier>>(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            var info10 = new JsonPropertyInfoValues<AuthenticationExtensionsClientInputs>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(CredentialCreateOptions),
                Converter = null,
                Getter = static obj => ((CredentialCreateOptions)obj).Extensions,
                Setter = static (obj, value) => ((CredentialCreateOptions)obj).Extensions = value!,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Extensions",
                JsonPropertyName = "extensions",
                AttributeProviderFactory = static () => typeof(CredentialCreateOptions).GetProperty("Extensions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(AuthenticationExtensionsClientInputs), Array.Empty<Type>(), null),
            };

            // Extensions is skipped on write when null, like AuthenticatorSelection. These two are
            // the only members in this table with an ignore condition.
            properties[10] = JsonMetadataServices.CreatePropertyInfo<AuthenticationExtensionsClientInputs>(options, info10);

            return properties;
        }

        /// <summary>
        /// The slot order here must match the args indexes used by the creator in
        /// Create_CredentialCreateOptions. For example, args[2] is cast to byte[], so Challenge has
        /// to stay at Position 2.
        /// </summary>
        private static JsonParameterInfoValues[] CredentialCreateOptionsCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // None of these entries sets HasDefaultValue, so each keeps the default of
                // JsonParameterInfoValues. IsMemberInitializer marks every slot as an initializer
                // assignment rather than a constructor argument.
                Name = "Rp",
                ParameterType = typeof(PublicKeyCredentialRpEntity),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },

            new()
            {
                Name = "User",
                ParameterType = typeof(Fido2User),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },

            new()
            {
                Name = "Challenge",
                ParameterType = typeof(byte[]),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },

            new()
            {
                Name = "PubKeyCredParams",
                ParameterType = typeof(IReadOnlyList<PubKeyCredParam>),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };
    }
}
