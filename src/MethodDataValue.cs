/*
 * Holds one named, optionally indexed value as a pair of strings, Type and Value, for data
 * contract serialization. Each typed setter writes Value and Type together. Scalars go through
 * InternalConvert, Large text and bytes are zipped and Base64-encoded, and Xml and Json are kept
 * as raw text. The scalar getters parse Value without checking Type and fall back to false, 0 or
 * DateTime.MinValue. The Large, Bytes, Xml and Json getters check Type first. ObjectValue picks a
 * getter by Type, and Key joins Name and Index into a lookup string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;
using System.Runtime.Serialization;

namespace eCon.DataSource
{
    [DataContract]
    public class MethodDataValue
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int Index { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Any negative index means not indexed. GetKey("Rows", 2) gives Rows[2], GetKey("Rows",
        /// -1) gives Rows, and a null name becomes empty.
        /// </summary>
        internal static string GetKey(string strName, int intIndex)
        {
            if (intIndex > -1)
                return (strName ?? string.Empty) + "[" + intIndex + "]";
            else
                return (strName ?? string.Empty);
        }

        internal string Key
        {
            get
            {
                return GetKey(Name, Index);
            }
        }

        public object ObjectValue
        {
            get
            {
                // This match on Type is case-sensitive, unlike the ignore-case checks in the
                // Large, Bytes and Xml getters. Long and Integer both read through IntegerValue;
                // Large comes back as decompressed text; Json, Xml and unknown types return null.
                switch (Type)
                {
                    case "Boolean":
                        return this.BooleanValue;
                    case "DateTime":
                        return this.DateTimeValue;
                    case "Double":
                        return this.DoubleValue;
                    case "Long":
                    case "Integer":
                        return this.IntegerValue;
                    case "Large":
                        return this.LargeValue;
                    case "String":
                        return this.StringValue;
                    default:
                        return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // Types without a case, Int64 among them, leave strType null, so Value and
                    // Type are both cleared. Decimal is tagged Double, but InternalConvert still
                    // writes its text with decimal precision.
                    var strDotNetType = value.GetType().ToString();
                    string strType = null;
                    switch (strDotNetType)
                    {
                        case "System.Boolean":
                            strType = "Boolean";
                            break;
                        case "System.DateTime":
                            strType = "DateTime";
                            break;
                        case "System.TimeSpan":
                            // A TimeSpan becomes a DateTime on DateTime.MinValue's date; for
                            // example, 1h30m is stored with the time 01:30:00.000.
                            value = DateTime.MinValue.Add((TimeSpan)value);
                            strType = "DateTime";
                            break;
                        case "System.Decimal":
                        case "System.Double":
                            strType = "Double";
                            break;
                        case "System.Int32":
                            strType = "Integer";
                            break;
                        case "System.Guid":
                            value = value.ToString();
                            strType = "String";
                            break;
                        case "System.Byte[]":
                            // The byte array is zipped and Base64-encoded here, then passes
                            // through ToInternalString as an ordinary string.
                            value = CompressBytes((byte[])value);
                            strType = "Large";
                            break;
                        case "System.String":
                            strType = "String";
                            break;
                    }

                    if (strType != null)
                        this.Value = InternalConvert.ToInternalString(value);
                    else
                        this.Value = null;
                    this.Type = strType;
                }
                else
                {
                    this.Value = null;
                    this.Type = null;
                }
            }
        }

        public string JsonValue
        {
            get
            {
                // Json text is returned as stored, Xml is converted from its embedded blocks
                // document, and any other type gives null.
                if (string.Compare(Type, "Json", StringComparison.OrdinalIgnoreCase) == 0)
                    return Value;
                else
                {
                    if (string.Compare(Type, "Xml", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var blocks = this.XmlValue;
                        if (blocks != null)
                        {
                            // The xml element is looked up directly under the document, so it must
                            // be the root element for any JSON to result.
                            var rootBlock = blocks.Element(XName.Get(TIBlockNames.Xml, TIBlockNames.BlocksNS));
                            if (rootBlock != null)
                                return JsonSerializer.ConvertBlocksDocumentToJSon(rootBlock);
                        }
                    }
                    return null;
                }
            }
            set
            {
                this.Value = value;
                this.Type = "Json";
            }
        }

        public string LargeValue
        {
            get
            {
                // Value holds Base64 of a zip archive whose first entry is UTF-8 text.
                if (string.Compare(Type, "Large", StringComparison.OrdinalIgnoreCase) == 0)
                    return DecompressString(Value);
                return null;
            }
            set
            {
                // Null or empty text stores a null Value but still tags the Type as Large, so
                // empty text reads back as null.
                this.Value = CompressString(value);
                this.Type = "Large";
            }
        }

        public byte[] BytesValue
        {
            get
            {
                if (string.Compare(Type, "Large", StringComparison.OrdinalIgnoreCase) == 0)
                    return DecompressBytes(Value);
                return null;
            }
            set
            {
                // A null array stores null, but an empty array is still zipped, unlike LargeValue,
                // where empty text stores null.
                this.Value = CompressBytes(value);
                this.Type = "Large";
            }
        }

        public XDocument XmlValue
        {
            get
            {
                // Whitespace is preserved so the parsed document matches the unformatted text the
                // setter writes.
                if (string.Compare(Type, "Xml", StringComparison.OrdinalIgnoreCase) == 0 && Value != null)
                    return XDocument.Parse(Value, LoadOptions.PreserveWhitespace);
                return null;
            }
            set
            {
                if (value != null)
                    this.Value = value.Root.ToString(SaveOptions.DisableFormatting);
                else
                    this.Value = null;
                this.Type = "Xml";
            }
        }

        public string StringValue
        {
            get
            {
                // Never null: a missing Value reads as empty here, while NullStringValue exposes
                // the null.
                return Value ?? string.Empty;
            }
            set
            {
                this.Value = value;
                this.Type = "String";
            }
        }

        public string NullStringValue
        {
            get
            {
                return Value;
            }
            set
            {
                this.Value = value;
                this.Type = "String";
            }
        }

        public bool BooleanValue
        {
            get
            {
                // Parses the internal form whatever Type says; a null Value gives null, which the
                // cast and ?? turn into false.
                return (bool?)InternalConvert.ToObject(Value, "System.Boolean", true) ?? false;
            }
            set
            {
                this.Value = InternalConvert.ToInternalString(value);
                this.Type = "Boolean";
            }
        }

        public int IntegerValue
        {
            get
            {
                // Unparsable or out-of-range text, for example 3000000000, gives 0.
                return (int?)InternalConvert.ToObject(Value, "System.Int32", true) ?? 0;
            }
            set
            {
                this.Value = InternalConvert.ToInternalString(value);
                this.Type = "Integer";
            }
        }

        public double DoubleValue
        {
            get
            {
                // The internal dot form still parses on comma-culture machines through
                // ToLocalizedDoubleString.
                return (double?)InternalConvert.ToObject(Value, "System.Double", true) ?? 0d;
            }
            set
            {
                this.Value = InternalConvert.ToInternalString(value);
                this.Type = "Double";
            }
        }

        public DateTime DateTimeValue
        {
            get
            {
                // A null Value gives DateTime.MinValue through ??, and bad text gives it too,
                // through TryParse's default.
                return (DateTime?)InternalConvert.ToObject(Value, "System.DateTime", true) ?? DateTime.MinValue;
            }
            set
            {
                this.Value = InternalConvert.ToInternalString(value);
                this.Type = "DateTime";
            }
        }

        private static string DecompressString(string content)
        {
            if (string.IsNullOrEmpty(content))
                return null;

            byte[] bytes = DecompressBytes(content);
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        private static byte[] DecompressBytes(string content)
        {
            if (string.IsNullOrEmpty(content))
                return null;

            return UnZipBytes(Convert.FromBase64String(content));
        }

        /// <summary>
        /// Only the first archive entry is read; an archive with no entries returns null.
        /// </summary>
        private static byte[] UnZipBytes(byte[] content)
        {
            byte[] bytes = null;

            Stream compressedStream = new MemoryStream(content);
            Stream unzippedStream;
            MemoryStream outStream;
            using (ZipArchive zipArchive = new ZipArchive(compressedStream))
            {
                foreach (ZipArchiveEntry entry in zipArchive.Entries)
                {
                    using (unzippedStream = entry.Open())
                    {
                        outStream = new MemoryStream();
                        unzippedStream.CopyTo(outStream);
                    }
                    bytes = outStream.ToArray();
                    break;
                }
            }

            return bytes;
        }

        private static string CompressString(string content)
        {
            if (string.IsNullOrEmpty(content))
                return null;

            return CompressBytes(Encoding.UTF8.GetBytes(content));
        }

        private static string CompressBytes(byte[] content)
        {
            if (content == null)
                return null;

            // The entry name is fixed as content; UnZipBytes ignores entry names and takes the
            // first entry.
            return Convert.ToBase64String(ZipBytes(content, "content"));
        }

        private static byte[] ZipBytes(byte[] content, string name)
        {
            byte[] bytes = null;

            // ToArray runs after the archive is disposed because the zip is only complete then.
            // MemoryStream.ToArray still works after the archive has closed the stream.
            using (var output = new MemoryStream())
            {
                using (var zip = new ZipArchive(output, ZipArchiveMode.Create))
                {
                    var entry = zip.CreateEntry(name);
                    using (Stream entryStream = entry.Open())
                    {
                        entryStream.Write(content, 0, content.Length);
                    }
                }
                bytes = output.ToArray();
            }

            return bytes;
        }

        /// <summary>
        /// A fresh value is an unindexed String with a null Value, which StringValue reads as
        /// empty.
        /// </summary>
        public MethodDataValue()
        {
            this.Index = -1;
            this.Type = "String";
        }
    }
}
