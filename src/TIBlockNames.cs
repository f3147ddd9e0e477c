/*
 * Holds the element, attribute and namespace names of the blocks XML format, along with literal
 * tokens such as null, true and false. JsonSerializer and MethodDataValue use these names to walk
 * the blocks, block, members and member structure.
 */
namespace eCon.DataSource
{
    class TIBlockNames
    {
        public const string XmlNS = "xmlns";  // XNamespace of empty prefix
        public const string Xml = "xml";
        public const string BlocksNS = "http://www.zenraren.com/data/blocks";      // XNamespace of 'ti' prefix
        public const string Blocks = "blocks";
        public const string Block = "block";
        public const string Members = "members";
        public const string Member = "member";
        public const string Id = "id";
        public const string Relation = "relation";
        public const string Prefix = "ti";             // prefix for name-space
        public const string ContentNamespace = "contentnamespace";
        public const string ContentType = "contenttype";
        /// <summary>
        /// Written verbatim as the JSON value of a block group that has no content.
        /// </summary>
        public const string Null = "null";
        public const string True = "true";
        public const string False = "false";
        public const string Zip = "zip";
        public const string Base64 = "base64";
    }
}
