/*
 * Supplies System.Text.Json metadata that lets FidoModelSerializerContext read and write
 * DisplayPNGCharacteristicsDescriptor, arrays of it, and EcdaaTrustAnchor. The public properties
 * fetch type info from Options once and keep it in a backing field, while the Create_ methods
 * build that info: they use a runtime custom converter's info when one is found, and otherwise
 * assemble property metadata, constructor-parameter metadata and a creator lambda. Writing goes
 * through handlers that emit fields in a fixed order, and the array handler calls the element
 * handler for each item. Reading builds objects from an argument array whose indices must match
 * the parameter Position values.
 */
using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Serialization;
using System.Reflection;
using System.Text.Json;
using System;

namespace Fido2NetLib.Serialization
{
    /// <summary>
    /// Type model: <see cref="DisplayPNGCharacteristicsDescriptor"/>
    /// </summary>
    public partial class FidoModelSerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Metadata about the <see cref="DisplayPNGCharacteristicsDescriptor"/> type.
        /// </summary>
        private static JsonPropertyInfo[] DisplayPNGCharacteristicsDescriptorPropInit(JsonSerializerOptions options)
        {
            // The order of entries fixes each property's index, and the IsRequired lines below
            // rely on that order (0 = Width through 7 = Plte), so inserting or reordering entries
            // changes which property is required. Each getter and setter casts the boxed object to
            // the descriptor. PropertyName is the CLR name and JsonPropertyName is the camel-cased
            // key read and written in JSON. AttributeProviderFactory is a delegate that looks the
            // property up by reflection only when attributes are asked for.
            var properties = new JsonPropertyInfo[]
            {
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<ulong>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Width,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Width = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Width",
            JsonPropertyName = "width",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Width", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ulong), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<ulong>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Height,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Height = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Height",
            JsonPropertyName = "height",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Height", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(ulong), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<byte>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).BitDepth,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).BitDepth = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "BitDepth",
            JsonPropertyName = "bitDepth",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("BitDepth", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<byte>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).ColorType,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).ColorType = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ColorType",
            JsonPropertyName = "colorType",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("ColorType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<byte>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Compression,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Compression = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Compression",
            JsonPropertyName = "compression",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Compression", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<byte>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Filter,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Filter = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Filter",
            JsonPropertyName = "filter",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Filter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<byte>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Interlace,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Interlace = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Interlace",
            JsonPropertyName = "interlace",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Interlace", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null),
        }),
        JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<RgbPaletteEntry[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(DisplayPNGCharacteristicsDescriptor),
            Converter = null,
            Getter = static obj => ((DisplayPNGCharacteristicsDescriptor)obj).Plte,
            Setter = static (obj, value) => ((DisplayPNGCharacteristicsDescriptor)obj).Plte = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Plte",
            JsonPropertyName = "plte",
            AttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetProperty("Plte", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(RgbPaletteEntry[]), global::System.Array.Empty<global::System.Type>(), null),
        }),
            };

            // Marks Width, Height, BitDepth, ColorType, Compression, Filter and Interlace (indices
            // 0 to 6) as required, so deserializing an object without, for example, "height"
            // raises a JsonException. Index 7, Plte, is left optional, so its key may be absent.
            properties[0].IsRequired = true;
            properties[1].IsRequired = true;
            properties[2].IsRequired = true;
            properties[3].IsRequired = true;
            properties[4].IsRequired = true;
            properties[5].IsRequired = true;
            properties[6].IsRequired = true;

            // The caller receives the array with its required flags already set. The order stays
            // as declared above.
            return properties;
        }

        /// <summary>
        /// Serialize method for DisplayPNGCharacteristicsDescriptor.
        /// </summary>
        private void DisplayPNGCharacteristicsDescriptorSerializeHandler(Utf8JsonWriter writer, DisplayPNGCharacteristicsDescriptor? value)
        {
            // A null descriptor becomes the JSON literal null rather than an empty object, so a
            // null value round-trips as null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The fields follow in a fixed order that matches the property metadata. Each numeric
            // value is written as a JSON number. For example, Width 640 and BitDepth 8 come out as
            // 640 and 8, not as strings, and the largest ulong is written with all twenty digits.
            writer.WriteStartObject();

            writer.WriteNumber(PropName_width, value.Width);
            writer.WriteNumber(PropName_height, value.Height);
            writer.WriteNumber(PropName_bitDepth, value.BitDepth);
            writer.WriteNumber(PropName_colorType, value.ColorType);
            writer.WriteNumber(PropName_compression, value.Compression);
            writer.WriteNumber(PropName_filter, value.Filter);
            writer.WriteNumber(PropName_interlace, value.Interlace);
            // Plte is written as a property name followed by whatever
            // RgbPaletteEntryArraySerializeHandler writes for the array value. The handling of a
            // null palette therefore depends on that handler.
            writer.WritePropertyName(PropName_plte);
            RgbPaletteEntryArraySerializeHandler(writer, value.Plte);

            // Closes the object opened above. Every write between StartObject and EndObject must
            // stay balanced, or the Utf8JsonWriter output is invalid.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Constructor parameter metadata for the <see cref="DisplayPNGCharacteristicsDescriptor"/> type.
        /// </summary>
        private static JsonParameterInfoValues[] DisplayPNGCharacteristicsDescriptorCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Each Name matches a property, and each Position is the index into the args array
                // read by the creator lambda in Create_DisplayPNGCharacteristicsDescriptor. For
                // example, Position 3 becomes args[3] and is cast to byte for ColorType.
                // IsMemberInitializer marks these values as assigned in an object initializer
                // rather than passed to a real constructor. IsNullable is false because every one
                // is a value type. Plte has no entry, so the serializer assigns it through its
                // setter after the object is created.
                Name = "Width",
                ParameterType = typeof(ulong),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Height",
                ParameterType = typeof(ulong),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "BitDepth",
                ParameterType = typeof(byte),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "ColorType",
                ParameterType = typeof(byte),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Compression",
                ParameterType = typeof(byte),
                Position = 4,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Filter",
                ParameterType = typeof(byte),
                Position = 5,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new JsonParameterInfoValues
            {
                Name = "Interlace",
                ParameterType = typeof(byte),
                Position = 6,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        /// <summary>
        /// On first access this resolves the array's type info through Options and stores it in the
        /// backing field. Later reads return the stored instance without asking Options again.
        /// </summary>
        public JsonTypeInfo<DisplayPNGCharacteristicsDescriptor[]> DisplayPNGCharacteristicsDescriptorArray => _DisplayPNGCharacteristicsDescriptorArray ?? (_DisplayPNGCharacteristicsDescriptorArray = (JsonTypeInfo<DisplayPNGCharacteristicsDescriptor[]>)Options.GetTypeInfo(typeof(DisplayPNGCharacteristicsDescriptor[])));

        /// <summary>
        /// Serialize method for DisplayPNGCharacteristicsDescriptor[].
        /// </summary>
        private void DisplayPNGCharacteristicsDescriptorArraySerializeHandler(Utf8JsonWriter writer, DisplayPNGCharacteristicsDescriptor[]? value)
        {
            // A null array is written as JSON null, not as an empty array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Each element is passed to the single-object handler, so a null element inside the
            // array is written as null and the array length is preserved.
            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                DisplayPNGCharacteristicsDescriptorSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Runtime provider for <see cref="DisplayPNGCharacteristicsDescriptor"/>[].
        /// </summary>
        private JsonTypeInfo<DisplayPNGCharacteristicsDescriptor[]> Create_DisplayPNGCharacteristicsDescriptorArray(JsonSerializerOptions options)
        {
            // When the helper yields a type info, that info is kept and everything inside the
            // block is skipped. Only the resolver stamp below applies in that case.
            if (!TryGetTypeInfoForRuntimeCustomConverter<DisplayPNGCharacteristicsDescriptor[]>(options, out JsonTypeInfo<DisplayPNGCharacteristicsDescriptor[]> jsonTypeInfo))
            {
                // ObjectCreator is null because arrays are built by the library's array support
                // rather than by a constructor delegate. SerializeHandler points writing at the
                // element-by-element handler above.
                JsonCollectionInfoValues<DisplayPNGCharacteristicsDescriptor[]> info = new JsonCollectionInfoValues<DisplayPNGCharacteristicsDescriptor[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = DisplayPNGCharacteristicsDescriptorArraySerializeHandler,
                };

                // CreateArrayInfo combines the options with these values into the array's type
                // info. NumberHandling is then set to default, which for this nullable setting
                // means none is applied at this level.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo(options, info);
                jsonTypeInfo.NumberHandling = default;
            }

            // Set on both branches, so even a converter-supplied info records this context as the
            // resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Serialization metadata for the <see cref="EcdaaTrustAnchor"/> type.
        /// </summary>
        public JsonTypeInfo<EcdaaTrustAnchor> EcdaaTrustAnchor => _EcdaaTrustAnchor ?? (_EcdaaTrustAnchor = (JsonTypeInfo<EcdaaTrustAnchor>)Options.GetTypeInfo(typeof(EcdaaTrustAnchor)));

        /// <summary>
        /// Runtime provider for <see cref="EcdaaTrustAnchor"/>.
        /// </summary>
        private JsonTypeInfo<EcdaaTrustAnchor> Create_EcdaaTrustAnchor(JsonSerializerOptions options)
        {
            // The same pattern as the array provider: a converter-supplied info wins, and
            // otherwise the object metadata is assembled here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<EcdaaTrustAnchor>(options, out JsonTypeInfo<EcdaaTrustAnchor> jsonTypeInfo))
            {
                // The creator reads args[0] through args[5] as four... rather, as X, Y, C, SX, SY
                // (each cast to byte[]) and G1Curve (cast to string). These indices must line up
                // with the Position values from EcdaaTrustAnchorCtorParamInit, or the casts fail
                // with InvalidCastException. SerializeHandler is null, so writing this type relies
                // on the property metadata instead of a dedicated writer method.
                JsonObjectInfoValues<EcdaaTrustAnchor> objectInfo = new JsonObjectInfoValues<EcdaaTrustAnchor>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator =  static args => new EcdaaTrustAnchor
                    {
                        X = (byte[])args[0],
                        Y = (byte[])args[1],
                        C = (byte[])args[2],
                        SX = (byte[])args[3],
                        SY = (byte[])args[4],
                        G1Curve = (string)args[5],
                    },
                    PropertyMetadataInitializer = _ => EcdaaTrustAnchorPropInit(options),
                    ConstructorParameterMetadataInitializer = EcdaaTrustAnchorCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(EcdaaTrustAnchor).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };

                // CreateObjectInfo combines the options with the object values. Property and
                // constructor metadata are supplied through initializer delegates rather than
                // being computed here.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// This exposes the descriptor's type info. It uses the same resolve-once-then-cache
        /// pattern as the array property, written with ??=.
        /// </summary>
        public JsonTypeInfo<DisplayPNGCharacteristicsDescriptor> DisplayPNGCharacteristicsDescriptor
        {
            get => _DisplayPNGCharacteristicsDescriptor ??= (JsonTypeInfo<DisplayPNGCharacteristicsDescriptor>)Options.GetTypeInfo(typeof(DisplayPNGCharacteristicsDescriptor));
        }

        private JsonTypeInfo<DisplayPNGCharacteristicsDescriptor> Create_DisplayPNGCharacteristicsDescriptor(JsonSerializerOptions options)
        {
            // A converter-supplied info takes precedence. Otherwise the descriptor's metadata is
            // built from the property initializer, the constructor-parameter initializer and the
            // creator below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<DisplayPNGCharacteristicsDescriptor>(options, out JsonTypeInfo<DisplayPNGCharacteristicsDescriptor> jsonTypeInfo))
            {
                // The creator copies args[0] through args[6] into the seven numeric properties.
                // Each cast must match the ParameterType in
                // DisplayPNGCharacteristicsDescriptorCtorParamInit: unboxing a ulong slot as byte,
                // for instance, would throw InvalidCastException. Plte is set separately by its
                // setter. The property initializer ignores its argument and rebuilds the array
                // from the captured options. SerializeHandler lets the serializer write the
                // descriptor with DisplayPNGCharacteristicsDescriptorSerializeHandler.
                var objectInfo = new JsonObjectInfoValues<DisplayPNGCharacteristicsDescriptor>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new DisplayPNGCharacteristicsDescriptor(){ Width = (ulong)args[0], Height = (ulong)args[1], BitDepth = (byte)args[2], ColorType = (byte)args[3], Compression = (byte)args[4], Filter = (byte)args[5], Interlace = (byte)args[6] },
                    PropertyMetadataInitializer = _ => DisplayPNGCharacteristicsDescriptorPropInit(options),
                    ConstructorParameterMetadataInitializer = DisplayPNGCharacteristicsDescriptorCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(DisplayPNGCharacteristicsDescriptor).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = DisplayPNGCharacteristicsDescriptorSerializeHandler,
                };

                // The generic CreateObjectInfo call produces typed info for the descriptor.
                // Setting NumberHandling to null has the same effect as default in the other
                // providers: no number handling is applied at the type level.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<DisplayPNGCharacteristicsDescriptor>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Ties the result to this context on every path before returning, whether the info was
            // built here or came from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
