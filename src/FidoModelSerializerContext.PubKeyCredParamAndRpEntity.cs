/*
 * Supplies System.Text.Json metadata and direct writers for PatternAccuracyDescriptor,
 * PubKeyCredParam, arrays of PubKeyCredParam, PublicKeyCredentialRpEntity and RgbPaletteEntry.
 * Each public type-info property resolves its JsonTypeInfo through Options once and then caches
 * it. The matching Create_ method builds that info from three pieces: a PropInit (getters, setters
 * and JSON names), a CtorParamInit (constructor arguments by name and position) and a
 * SerializeHandler that writes JSON straight to a Utf8JsonWriter. Reading uses the metadata, so
 * types without setters are filled only through their constructors. Writing uses the handlers, so
 * a handler and its metadata must agree on property names, order and omission rules.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Fido2NetLib.Objects.COSE;
namespace Fido2NetLib.Serialization
{
    public partial class FidoModelSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the three property descriptions for PatternAccuracyDescriptor, each with its
        /// getter, setter and camel-case JSON name. The serializer calls this lazily through
        /// PropertyMetadataInitializer when it first needs the members.
        /// </summary>
        private static JsonPropertyInfo[] PatternAccuracyDescriptorPropInit(JsonSerializerOptions options)
        {
            // The array size must match the number of entries filled below. An unfilled slot would
            // stay null in the returned metadata.
            var properties = new JsonPropertyInfo[3];

            // MinComplexity is a ulong with a public setter, so when reading it can be assigned
            // after construction.
            var info0 = new JsonPropertyInfoValues<ulong>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PatternAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((PatternAccuracyDescriptor)obj).MinComplexity,
                Setter = static (obj, value) => ((PatternAccuracyDescriptor)obj).MinComplexity = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinComplexity",
                JsonPropertyName = "minComplexity",
                AttributeProviderFactory = static () => typeof(PatternAccuracyDescriptor).GetProperty("MinComplexity", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ulong), System.Array.Empty<Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<ulong>(options, info0);
            // Marking the property required makes deserialization throw a JsonException when the
            // JSON object has no "minComplexity" member, whatever the constructor would otherwise
            // allow.
            properties[0].IsRequired = true;

            // MaxRetries and BlockSlowdown are ushort and optional. When they are missing from the
            // JSON, they keep whatever value the created instance already holds.
            var info1 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PatternAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((PatternAccuracyDescriptor)obj).MaxRetries,
                Setter = static (obj, value) => ((PatternAccuracyDescriptor)obj).MaxRetries = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaxRetries",
                JsonPropertyName = "maxRetries",
                AttributeProviderFactory = static () => typeof(PatternAccuracyDescriptor).GetProperty("MaxRetries", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), System.Array.Empty<Type>(), null),
            };
            // No IsRequired here, unlike MinComplexity, so an absent "maxRetries" is accepted
            // silently.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info1);

            var info2 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PatternAccuracyDescriptor),
                Converter = null,
                Getter = static obj => ((PatternAccuracyDescriptor)obj).BlockSlowdown,
                Setter = static (obj, value) => ((PatternAccuracyDescriptor)obj).BlockSlowdown = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BlockSlowdown",
                JsonPropertyName = "blockSlowdown",
                AttributeProviderFactory = static () => typeof(PatternAccuracyDescriptor).GetProperty("BlockSlowdown", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), System.Array.Empty<Type>(), null),
            };
            // BlockSlowdown is the last of the three entries, which fills the array declared with
            // length 3.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes a PatternAccuracyDescriptor without going through the property metadata. A null
        /// instance becomes the JSON literal null; otherwise the result is an object with all three
        /// numbers. No member is ever skipped, even when its value is zero.
        /// </summary>
        private void PatternAccuracyDescriptorSerializeHandler(System.Text.Json.Utf8JsonWriter writer, PatternAccuracyDescriptor? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning here keeps the start/end object calls below unbalanced-free for the
                // null case.
                return;
            }

            writer.WriteStartObject();

            // The write order matches the order of the property metadata: minComplexity, then
            // maxRetries, then blockSlowdown. The names come from the PropName_ fields, not from
            // the metadata, so a renamed JSON property has to be changed in both places.
            writer.WriteNumber(PropName_minComplexity, value.MinComplexity);
            writer.WriteNumber(PropName_maxRetries, value.MaxRetries);
            writer.WriteNumber(PropName_blockSlowdown, value.BlockSlowdown);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes one construction-time value for PatternAccuracyDescriptor. IsMemberInitializer
        /// marks MinComplexity as a member set during object initialization, not as a true
        /// constructor argument, which fits its required status above.
        /// </summary>
        private static JsonParameterInfoValues[] PatternAccuracyDescriptorCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // The name here is the property name "MinComplexity", not a lowercase parameter
                // name. That is because it refers to a member initializer rather than a
                // constructor parameter.
                Name = "MinComplexity",
                ParameterType = typeof(ulong),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// The first access resolves the info through Options, which ends up in
        /// Create_PubKeyCredParam. Later accesses return the cached _PubKeyCredParam field.
        /// </summary>
        public JsonTypeInfo<PubKeyCredParam> PubKeyCredParam
        {
            get => _PubKeyCredParam ??= (JsonTypeInfo<PubKeyCredParam>)Options.GetTypeInfo(typeof(PubKeyCredParam));
        }

        /// <summary>
        /// Builds the type info for PubKeyCredParam. If the options carry a custom converter for
        /// this type, that converter-backed info is used and none of the object metadata below is
        /// built.
        /// </summary>
        private JsonTypeInfo<PubKeyCredParam> Create_PubKeyCredParam(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PubKeyCredParam>(options, out JsonTypeInfo<PubKeyCredParam> jsonTypeInfo))
            {
                // ObjectCreator is null, so the serializer must use the two-argument constructor.
                // It passes args[0] as the Algorithm and args[1] as the credential type, in the
                // positions declared by PubKeyCredParamCtorParamInit.
                var objectInfo = new JsonObjectInfoValues<PubKeyCredParam>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new PubKeyCredParam((Fido2NetLib.Objects.COSE.Algorithm)args[0], (Fido2NetLib.Objects.PublicKeyCredentialType)args[1]),
                    PropertyMetadataInitializer = _ => PubKeyCredParamPropInit(options),
                    ConstructorParameterMetadataInitializer = PubKeyCredParamCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(PubKeyCredParam).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Fido2NetLib.Objects.COSE.Algorithm), typeof(Fido2NetLib.Objects.PublicKeyCredentialType) }, null),
                    SerializeHandler = PubKeyCredParamSerializeHandler,
                };

                // NumberHandling is left null so that the number handling set on the options
                // applies.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PubKeyCredParam>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so even a converter-backed info reports this context as
            // its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes PubKeyCredParam's two read-only properties. Both setters are null, so values
        /// read from JSON can reach an instance only through the constructor arguments.
        /// </summary>
        private static JsonPropertyInfo[] PubKeyCredParamPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            // Type comes first here, and the serialize handler also writes "type" before "alg".
            var info0 = new JsonPropertyInfoValues<Fido2NetLib.Objects.PublicKeyCredentialType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PubKeyCredParam),
                Converter = null,
                Getter = static obj => ((PubKeyCredParam)obj).Type,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Type",
                JsonPropertyName = "type",
                AttributeProviderFactory = static () => typeof(PubKeyCredParam).GetProperty("Type", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Fido2NetLib.Objects.PublicKeyCredentialType), System.Array.Empty<Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<Fido2NetLib.Objects.PublicKeyCredentialType>(options, info0);

            var info1 = new JsonPropertyInfoValues<Fido2NetLib.Objects.COSE.Algorithm>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PubKeyCredParam),
                Converter = null,
                Getter = static obj => ((PubKeyCredParam)obj).Alg,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Alg",
                JsonPropertyName = "alg",
                AttributeProviderFactory = static () => typeof(PubKeyCredParam).GetProperty("Alg", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Fido2NetLib.Objects.COSE.Algorithm), System.Array.Empty<Type>(), null),
            };
            // Alg is the second property, although the constructor takes it as its first argument.
            // The constructor parameters are matched by name, not by this array position.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<Fido2NetLib.Objects.COSE.Algorithm>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes a PubKeyCredParam, or the JSON literal null for a null value. Unlike the numeric
        /// handlers, it does not write the two values itself. It hands each value to the context's
        /// own PublicKeyCredentialType and Algorithm type infos, so their converters decide whether
        /// each value comes out as a string or a number.
        /// </summary>
        private void PubKeyCredParamSerializeHandler(System.Text.Json.Utf8JsonWriter writer, PubKeyCredParam? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The property name has to be written before calling JsonSerializer.Serialize, because
            // that call writes only a value at the writer's current position.
            writer.WritePropertyName(PropName_type);
            System.Text.Json.JsonSerializer.Serialize(writer, value.Type, PublicKeyCredentialType);
            writer.WritePropertyName(PropName_alg);
            // Algorithm here is the context's type-info property, not the type of the same name.
            // It takes this overload so that the context's metadata is used and reflection is not.
            System.Text.Json.JsonSerializer.Serialize(writer, value.Alg, Algorithm);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Ties constructor arguments to JSON members by name. "alg" sits at position 0 with no
        /// default. With default options, a missing "alg" therefore reaches the constructor as the
        /// type's default value.
        /// </summary>
        private static JsonParameterInfoValues[] PubKeyCredParamCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Deserialization matches this name against the properties, so renaming the
                // constructor parameter without updating this entry breaks the link between "alg"
                // and the Alg argument.
                Name = "alg",
                ParameterType = typeof(Fido2NetLib.Objects.COSE.Algorithm),
                Position = 0,
                HasDefaultValue = false,
            },
            new JsonParameterInfoValues
            {
                Name = "type",
                ParameterType = typeof(Fido2NetLib.Objects.PublicKeyCredentialType),
                Position = 1,
                HasDefaultValue = true,
                DefaultValue = Fido2NetLib.Objects.PublicKeyCredentialType.PublicKey,
            },
        };

        /// <summary>
        /// Cached type info for PubKeyCredParam[]. As with the element type, the first access
        /// builds it through Options and later accesses reuse the field.
        /// </summary>
        public JsonTypeInfo<PubKeyCredParam[]> PubKeyCredParamArray
        {
            get => _PubKeyCredParamArray ??= (JsonTypeInfo<PubKeyCredParam[]>)Options.GetTypeInfo(typeof(PubKeyCredParam[]));
        }

        /// <summary>
        /// Builds the array type info. Reading uses the element metadata that CreateArrayInfo looks
        /// up for PubKeyCredParam; writing uses the dedicated handler below.
        /// </summary>
        private JsonTypeInfo<PubKeyCredParam[]> Create_PubKeyCredParamArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PubKeyCredParam[]>(options, out JsonTypeInfo<PubKeyCredParam[]> jsonTypeInfo))
            {
                var info = new JsonCollectionInfoValues<PubKeyCredParam[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = PubKeyCredParamArraySerializeHandler,
                };

                // CreateArrayInfo takes the element type as its generic argument, PubKeyCredParam,
                // while the resulting info is for the array type.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<PubKeyCredParam>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches so that the converter-backed case also points back to this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a PubKeyCredParam array. A null array becomes JSON null, and an empty array
        /// becomes []. Each element goes through PubKeyCredParamSerializeHandler, so a null element
        /// is written as null inside the array.
        /// </summary>
        private void PubKeyCredParamArraySerializeHandler(System.Text.Json.Utf8JsonWriter writer, PubKeyCredParam[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Iterating by index keeps the array order in the output. For example, two entries
            // produce [ {first}, {second} ] in that order.
            for (int i = 0; i < value.Length; i++)
            {
                // This calls the element handler directly rather than going through
                // JsonSerializer, so a custom converter registered for PubKeyCredParam is not
                // consulted for elements written this way.
                PubKeyCredParamSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached type info for PublicKeyCredentialRpEntity, built through Options on the first
        /// access.
        /// </summary>
        public JsonTypeInfo<PublicKeyCredentialRpEntity> PublicKeyCredentialRpEntity
        {
            get => _PublicKeyCredentialRpEntity ??= (JsonTypeInfo<PublicKeyCredentialRpEntity>)Options.GetTypeInfo(typeof(PublicKeyCredentialRpEntity));
        }

        /// <summary>
        /// Builds the type info for PublicKeyCredentialRpEntity. It uses the three-string
        /// constructor (id, name, icon) unless the options supply a custom converter for the type.
        /// </summary>
        private JsonTypeInfo<PublicKeyCredentialRpEntity> Create_PublicKeyCredentialRpEntity(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PublicKeyCredentialRpEntity>(options, out JsonTypeInfo<PublicKeyCredentialRpEntity> jsonTypeInfo))
            {
                // The casts follow the parameter positions 0, 1 and 2. Only the third argument is
                // cast to a nullable string, matching the icon parameter's IsNullable flag.
                var objectInfo = new JsonObjectInfoValues<PublicKeyCredentialRpEntity>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new PublicKeyCredentialRpEntity((string)args[0], (string)args[1], (string?)args[2]),
                    PropertyMetadataInitializer = _ => PublicKeyCredentialRpEntityPropInit(options),
                    ConstructorParameterMetadataInitializer = PublicKeyCredentialRpEntityCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(PublicKeyCredentialRpEntity).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(string), typeof(string), typeof(string) }, null),
                    SerializeHandler = PublicKeyCredentialRpEntitySerializeHandler,
                };

                // The created info combines the property and constructor metadata. The serializer
                // uses the constructor for the JSON members it matches, and uses setters for any
                // remaining properties that have them.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PublicKeyCredentialRpEntity>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the entity's three string properties. Id and Name are flagged non-nullable;
        /// Icon is optional and left out of the output when it is null.
        /// </summary>
        private static JsonPropertyInfo[] PublicKeyCredentialRpEntityPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialRpEntity),
                Converter = null,
                Getter = static obj => ((PublicKeyCredentialRpEntity)obj).Id,
                Setter = static (obj, value) => ((PublicKeyCredentialRpEntity)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialRpEntity).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
            };
            // Id's getter and setter are both flagged non-nullable. Serializer nullable-annotation
            // checks, when enabled in the options, then reject a null id on reading or writing.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialRpEntity),
                Converter = null,
                Getter = static obj => ((PublicKeyCredentialRpEntity)obj).Name,
                Setter = static (obj, value) => ((PublicKeyCredentialRpEntity)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = "name",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialRpEntity).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
            };
            // Name gets the same non-nullable flags as Id, for the same reason.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // WhenWritingNull means metadata-driven writes drop "icon" entirely when it is null,
            // instead of emitting "icon": null.
            var info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PublicKeyCredentialRpEntity),
                Converter = null,
                Getter = static obj => ((PublicKeyCredentialRpEntity)obj).Icon,
                Setter = static (obj, value) => ((PublicKeyCredentialRpEntity)obj).Icon = value,
                IgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Icon",
                JsonPropertyName = "icon",
                AttributeProviderFactory = static () => typeof(PublicKeyCredentialRpEntity).GetProperty("Icon", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
            };
            // The metadata is created as string, even though the values object is declared
            // string?. Nullability is only an annotation, so the runtime type is the same.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes the entity directly. "id" and "name" are always written. "icon" is written only
        /// when it is non-null, which repeats the WhenWritingNull rule from the metadata. For
        /// example, an entity with no icon produces an object with just the id and name members.
        /// </summary>
        private void PublicKeyCredentialRpEntitySerializeHandler(System.Text.Json.Utf8JsonWriter writer, PublicKeyCredentialRpEntity? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            {
                // Reading Icon once into a local means the null check and the write use the same
                // value.
                var __value_Icon = value.Icon;
                // If this check is skipped, a null icon would be emitted as a member. The handler
                // would then disagree with the metadata's WhenWritingNull rule.
                if (__value_Icon != null)
                {
                    writer.WriteString(PropName_icon, __value_Icon);
                }
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameters for the entity. Id and name have no default and are non-nullable.
        /// Icon has a default of null and is nullable, so JSON without "icon" still constructs with
        /// icon null.
        /// </summary>
        private static JsonParameterInfoValues[] PublicKeyCredentialRpEntityCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // These lowercase names are matched against the properties Id, Name and Icon to
                // pair each JSON member with its constructor argument.
                Name = "id",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "name",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new JsonParameterInfoValues
            {
                Name = "icon",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = true,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Cached type info for RgbPaletteEntry, resolved through Options on the first access.
        /// </summary>
        public JsonTypeInfo<RgbPaletteEntry> RgbPaletteEntry
        {
            get => _RgbPaletteEntry ??= (JsonTypeInfo<RgbPaletteEntry>)Options.GetTypeInfo(typeof(RgbPaletteEntry));
        }

        /// <summary>
        /// Builds the type info for RgbPaletteEntry, which is created only through its three-ushort
        /// constructor because its properties have no setters.
        /// </summary>
        private JsonTypeInfo<RgbPaletteEntry> Create_RgbPaletteEntry(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<RgbPaletteEntry>(options, out JsonTypeInfo<RgbPaletteEntry> jsonTypeInfo))
            {
                // The arguments arrive in the order r, g, b at positions 0, 1 and 2. Each is
                // unboxed as a ushort, so they must already be converted to that exact type.
                var objectInfo = new JsonObjectInfoValues<RgbPaletteEntry>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new RgbPaletteEntry((ushort)args[0], (ushort)args[1], (ushort)args[2]),
                    PropertyMetadataInitializer = _ => RgbPaletteEntryPropInit(options),
                    ConstructorParameterMetadataInitializer = RgbPaletteEntryCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(RgbPaletteEntry).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(ushort), typeof(ushort), typeof(ushort) }, null),
                    SerializeHandler = RgbPaletteEntrySerializeHandler,
                };

                // The three numeric properties use the options' number handling because
                // NumberHandling is left null below.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RgbPaletteEntry>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks the info as belonging to this context on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes R, G and B as read-only ushort properties named "r", "g" and "b". Each
        /// component can therefore hold 0 to 65535, and a JSON number outside that range fails to
        /// read as a ushort.
        /// </summary>
        private static JsonPropertyInfo[] RgbPaletteEntryPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RgbPaletteEntry),
                Converter = null,
                Getter = static obj => ((RgbPaletteEntry)obj).R,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "R",
                JsonPropertyName = "r",
                AttributeProviderFactory = static () => typeof(RgbPaletteEntry).GetProperty("R", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), System.Array.Empty<Type>(), null),
            };

            // R goes in the first slot, matching its constructor position, although name matching
            // is what actually links the two.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info0);

            var info1 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RgbPaletteEntry),
                Converter = null,
                Getter = static obj => ((RgbPaletteEntry)obj).G,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "G",
                JsonPropertyName = "g",
                AttributeProviderFactory = static () => typeof(RgbPaletteEntry).GetProperty("G", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), System.Array.Empty<Type>(), null),
            };

            // G is the second of the three components.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info1);

            var info2 = new JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RgbPaletteEntry),
                Converter = null,
                Getter = static obj => ((RgbPaletteEntry)obj).B,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "B",
                JsonPropertyName = "b",
                AttributeProviderFactory = static () => typeof(RgbPaletteEntry).GetProperty("B", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ushort), System.Array.Empty<Type>(), null),
            };

            // B completes the three entries allocated above.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<ushort>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes an RgbPaletteEntry as three numbers, or as JSON null for a null value. For
        /// example, an entry built from (255, 128, 0) writes 255 under the r name, 128 under g and
        /// 0 under b, in that order.
        /// </summary>
        private void RgbPaletteEntrySerializeHandler(Utf8JsonWriter writer, RgbPaletteEntry? value)
        {
            // The "is null" pattern tests for a null reference even if the type defines its own ==
            // operator.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The component names come from the PropName_r, PropName_g and PropName_b fields. They
            // must stay in step with the JSON names "r", "g" and "b" used in the metadata.
            writer.WriteNumber(PropName_r, value.R);
            writer.WriteNumber(PropName_g, value.G);
            writer.WriteNumber(PropName_b, value.B);

            writer.WriteEndObject();
        }

        /// <summary>
        /// All three parameters lack defaults and are non-nullable. With default options, a
        /// component missing from the JSON is passed as 0. For example, {"r":10,"b":5} constructs
        /// (10, 0, 5).
        /// </summary>
        private static JsonParameterInfoValues[] RgbPaletteEntryCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                // These lowercase names bind to the R, G and B properties. The positions must
                // match the constructor's (ushort, ushort, ushort) order used in the creator
                // above.
                Name = "r",
                ParameterType = typeof(ushort),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },

            new()
            {
                Name = "g",
                ParameterType = typeof(ushort),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },

            new()
            {
                Name = "b",
                ParameterType = typeof(ushort),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };
    }
}
