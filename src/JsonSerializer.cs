/*
 * Wraps DataContractJsonSerializer for typed round trips and builds JSON by hand from a blocks XML
 * tree. The tree walk follows blocks, block, members/member and nested blocks in the blocks
 * namespace. ConvertBlocksToJSon groups sibling blocks under the name from GetReferenceName and
 * writes each group as null, one object or an array. ConvertBlockDocumentToJSon writes a block's
 * members and then its child blocks into the same object. A first flag is threaded through the
 * calls so commas appear only between properties, and all output goes into one shared
 * StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace eCon.DataSource
{
    public static class JsonSerializer
    {
        /// <summary>
        /// data must not be null, because its runtime type is read first; that type must also be
        /// serializable as a data contract. The result is the stream's bytes decoded as UTF-8 text.
        /// </summary>
        public static string Serialize(object data)
        {
            var serializer = new DataContractJsonSerializer(data.GetType());

            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, data);
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Reverses Serialize by encoding the text back to UTF-8 before reading; the caller must
        /// cast the result to targetType.
        /// </summary>
        public static object Deserialize(string data, Type targetType)
        {
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                var serializer = new DataContractJsonSerializer(targetType);
                return serializer.ReadObject(memoryStream);
            }
        }

        /// <summary>
        /// Builds the JSON text by hand; member values are escaped as JSON strings, while member and
        /// block names are written without escaping, so quotes or backslashes in them pass through.
        /// </summary>
        public static string ConvertBlocksDocumentToJSon(XElement root)
        {
            // The outer brace is written here and the top-level blocks start with first set to
            // true, so no leading comma appears. If there is no blocks element, the output is just
            // the two braces.
            StringBuilder json = new StringBuilder();
            json.Append("{");
            ConvertBlocksToJSon(root.Element(XName.Get(TIBlockNames.Blocks, TIBlockNames.BlocksNS)), true, json);
            json.Append("\r\n}");
            return json.ToString();
        }

        /// <summary>
        /// Both overloads return an empty string, not null, for a missing attribute, so callers can
        /// use string methods on the result directly.
        /// </summary>
        internal static string GetAttribute(this XElement objElement, string strAttribute)
        {
            var xAttribute = objElement.Attribute(strAttribute);
            if (xAttribute != null)
                return xAttribute.Value;
            return string.Empty;
        }

        internal static string GetAttribute(this XElement element, XName attributeName)
        {
            var xAttribute = element.Attribute(attributeName);
            if (xAttribute != null)
                return xAttribute.Value;
            return string.Empty;
        }

        private static void ConvertBlocksToJSon(XElement blocks, bool first, StringBuilder json)
        {
            if (blocks == null)
                return;

            // Blocks that share a reference name are gathered under one key, so each name appears
            // only once in the output object.
            var blockReferences = new Dictionary<string, List<XElement>>();
            foreach (var block in blocks.Elements(XName.Get(TIBlockNames.Block, TIBlockNames.BlocksNS)))
            {
                string referenceName = GetReferenceName(block);
                // The key is registered before the emptiness check. A block with no child elements
                // still yields a property, and that property becomes null if no sibling of the
                // same name has content.
                if (!blockReferences.ContainsKey(referenceName))
                    blockReferences.Add(referenceName, new List<XElement>());

                if (block.Elements().Count() == 0)
                    continue;
                blockReferences[referenceName].Add(block);
            }

            foreach (string referenceKey in blockReferences.Keys)
            {
                // first is a by-value copy. For nested calls it tells whether the enclosing object
                // already has a member written.
                if (first)
                    first = false;
                else
                    json.Append(',');
                json.Append("\r\n\"" + referenceKey + "\":");
                var blockList = blockReferences[referenceKey];
                // Example: two non-empty blocks named Address give "Address": [ {...}, {...} ],
                // one gives a single object, and only empty ones give null.
                switch (blockList.Count)
                {
                    case 0:
                        json.Append(TIBlockNames.Null);
                        break;
                    case 1:
                        ConvertBlockDocumentToJSon(blockList[0], json);
                        break;
                    default:
                        bool firstBlock = true;
                        json.Append("\r\n[");
                        foreach (var block in blockList)
                        {
                            if (firstBlock)
                                firstBlock = false;
                            else
                                json.Append(',');
                            ConvertBlockDocumentToJSon(block, json);
                        }
                        json.Append("\r\n]");
                        break;
                }
            }
        }

        /// <summary>
        /// Members and child blocks share one first flag, so the first nested block property gets a
        /// comma only when at least one member was written before it.
        /// </summary>
        private static void ConvertBlockDocumentToJSon(XElement block, StringBuilder json)
        {
            json.Append("\r\n{");
            bool first = true;
            ConvertMembersToJSon(block.Element(XName.Get(TIBlockNames.Members, TIBlockNames.BlocksNS)), ref first, json);
            ConvertBlocksToJSon(block.Element(XName.Get(TIBlockNames.Blocks, TIBlockNames.BlocksNS)), first, json);
            json.Append("\r\n}");
        }

        /// <summary>
        /// first is passed by ref so the caller learns whether any member was written.
        /// </summary>
        private static void ConvertMembersToJSon(XElement members, ref bool first, StringBuilder json)
        {
            if (members == null)
                return;

            foreach (var member in members.Elements(XName.Get(TIBlockNames.Member, TIBlockNames.BlocksNS)))
            {
                if (first)
                    first = false;
                else
                    json.Append(',');
                ConvertMemberToJSon(member, json);
            }
        }

        private static void ConvertMemberToJSon(XElement member, StringBuilder json)
        {
            string memberId = member.GetAttribute(TIBlockNames.Id);

            json.Append("\r\n\"" + memberId + "\":");
            // Values are always emitted as JSON strings, even when the text looks numeric or
            // boolean.
            json.Append("\"" + HttpUtility.JavaScriptStringEncode(member.Value) + "\"");
        }

        /// <summary>
        /// The JSON property name comes from the relation attribute, taking the text after its last
        /// dash, or else from the id with a ti.MD or ti. prefix removed. The first character is
        /// then upper-cased. Example: relation order-line gives Line, and id ti.MDcustomer gives
        /// Customer. With neither attribute the name is empty.
        /// </summary>
        private static string GetReferenceName(XElement block)
        {
            string referenceName = block.GetAttribute(TIBlockNames.Relation);
            if (!string.IsNullOrEmpty(referenceName))
            {
                int nDash = referenceName.LastIndexOf('-');
                if (nDash >= 0)
                    referenceName = referenceName.Substring(nDash + 1);
            }
            else
            {
                referenceName = block.GetAttribute(TIBlockNames.Id);
                if (referenceName.StartsWith("ti.MD"))
                    referenceName = referenceName.Substring("ti.MD".Length);
                else if (referenceName.StartsWith("ti."))
                    referenceName = referenceName.Substring("ti.".Length);
            }
            if (referenceName.Length > 0)
                referenceName = referenceName.Substring(0, 1).ToUpperInvariant() + referenceName.Substring(1);
            return referenceName;
        }
    }
}
