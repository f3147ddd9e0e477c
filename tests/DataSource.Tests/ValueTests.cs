/*
 * Checks MethodDataValue, which stores each value as a type name plus text and gives typed views
 * of it (ObjectValue, LargeValue, BytesValue, StringValue, XmlValue, JsonValue), and checks that
 * JsonSerializer carries method data inside the KeyType, ArgumentType and ResultType messages.
 * Setting ObjectValue chooses the type name from the value's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class ValueTests
    {
        static MethodDataValue Set(object value)
        {
            return new MethodDataValue { ObjectValue = value };
        }

        [Fact]
        public void TypedValuesAreKeptAsTypeAndText()
        {
            var date = new DateTime(2021, 12, 31, 23, 59, 58, 5);

            // An int is stored as the type name "Integer" with the invariant text "42".
            Assert.Equal(new[] { "Integer", "42" }, new[] { Set(42).Type, Set(42).Value });
            Assert.Equal(42, Set(42).ObjectValue);
            Assert.Equal(true, Set(true).ObjectValue);
            Assert.Equal(date, Set(date).ObjectValue);
            Assert.Equal(2.5, Set(2.5).ObjectValue);
            Assert.Equal("text", Set("text").ObjectValue);
            // Assert.Equal compares as object here, so a "Long" value must read back as a boxed
            // Int32 7, not an Int64.
            Assert.Equal(7, new MethodDataValue { Type = "Long", Value = "7" }.ObjectValue);
        }

        [Fact]
        public void OtherTypesAreStoredAsTheirNearestKind()
        {
            var guid = Guid.NewGuid();

            // A decimal is stored as "Double", a Guid as its string text, and a TimeSpan of 90
            // minutes reads back as a DateTime at 01:30 on 1 January of year 1.
            Assert.Equal(new[] { "Double", "1.25" }, new[] { Set(1.25m).Type, Set(1.25m).Value });
            Assert.Equal(new[] { "String", guid.ToString() }, new[] { Set(guid).Type, Set(guid).Value });
            Assert.Equal(new DateTime(1, 1, 1, 1, 30, 0), Set(TimeSpan.FromMinutes(90)).ObjectValue);
        }

        [Fact]
        public void UnlistedTypeOrNullClearsTheValue()
        {
            // A long set as an object clears both fields, even though the type name "Long" can be
            // read (see above); null clears them as well.
            Assert.Equal(new string[] { null, null }, new[] { Set(5L).Type, Set(5L).Value });
            Assert.Equal(new string[] { null, null }, new[] { Set(null).Type, Set(null).Value });
            // A type name that is not listed gives a null ObjectValue.
            Assert.Null(new MethodDataValue { Type = "Json", Value = "{}" }.ObjectValue);
        }

        [Fact]
        public void LargeValuesAreZippedAndBase64()
        {
            // 500 copies of an 11-character phrase give 5500 characters, repetitive enough that
            // the zipped Base64 text in Value is shorter.
            string text = string.Concat(Enumerable.Repeat("Large text ", 500));
            var large = new MethodDataValue { LargeValue = text };
            var bytes = new MethodDataValue { BytesValue = new byte[] { 0, 1, 2, 255 } };

            Assert.True(large.Value.Length < text.Length);
            Assert.Equal(text, large.LargeValue);
            Assert.Equal(text, large.ObjectValue);
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, bytes.BytesValue);
            // Empty large text stores null, and a value set as a plain string has no LargeValue.
            Assert.Null(new MethodDataValue { LargeValue = string.Empty }.Value);
            Assert.Null(new MethodDataValue { StringValue = text }.LargeValue);
        }

        [Fact]
        public void BytesSetAsObjectReadBack()
        {
            var value = Set(new byte[] { 1, 2, 3 });

            // A byte array set as an object is stored with the type "Large", as BytesValue stores
            // it.
            Assert.Equal("Large", value.Type);
            Assert.Equal(new byte[] { 1, 2, 3 }, value.BytesValue);
        }

        [Fact]
        public void UnsetStringReadsEmptyUnlessAskedForNull()
        {
            var value = new MethodDataValue { NullStringValue = null };

            // StringValue turns a missing string into an empty one; only NullStringValue gives
            // null back.
            Assert.Equal(string.Empty, value.StringValue);
            Assert.Null(value.NullStringValue);
        }

        /// <summary>
        /// A blocks document: one block with members and two nested relation blocks, plus an empty
        /// block. A member's text holds a quote, a backslash and an encoded line feed, so that JSON
        /// escaping can be checked.
        /// </summary>
        const string Blocks =
            "<ti:xml xmlns:ti='http://www.zenraren.com/data/blocks'><ti:blocks>" +
            "<ti:block id='ti.MDcustomer'>" +
            "<ti:members><ti:member id='Name'>Ann \"Jo\"\\&#10;Lee</ti:member><ti:member id='City'>Oslo</ti:member></ti:members>" +
            "<ti:blocks>" +
            "<ti:block relation='customer-orders'><ti:members><ti:member id='No'>1</ti:member></ti:members></ti:block>" +
            "<ti:block relation='customer-orders'><ti:members><ti:member id='No'>2</ti:member></ti:members></ti:block>" +
            "</ti:blocks></ti:block>" +
            "<ti:block id='ti.note'/>" +
            "</ti:blocks></ti:xml>";

        [Fact]
        public void BlocksXmlBecomesJson()
        {
            var value = new MethodDataValue { XmlValue = XDocument.Parse(Blocks) };

            // The expected text shows block id ti.MDcustomer as key "Customer" and ti.note as
            // "Note". The two relation blocks become the array "Orders", the empty block becomes
            // null, and the quote, backslash and line feed become \", \\ and \n. Line breaks are
            // removed before comparing.
            Assert.Equal("{\"Customer\":{\"Name\":\"Ann \\\"Jo\\\"\\\\\\nLee\",\"City\":\"Oslo\",\"Orders\":[{\"No\":\"1\"},{\"No\":\"2\"}]},\"Note\":null}",
                value.JsonValue.Replace("\r\n", string.Empty));
        }

        [Fact]
        public void BlockWithoutMembersStartsWithItsBlocks()
        {
            var root = XElement.Parse(
                "<ti:xml xmlns:ti='http://www.zenraren.com/data/blocks'><ti:blocks><ti:block id='order'><ti:blocks>" +
                "<ti:block id='ti.line'><ti:members><ti:member id='Qty'>3</ti:member></ti:members></ti:block>" +
                "</ti:blocks></ti:block></ti:blocks></ti:xml>");

            // A block with no members opens directly with its child blocks, so Line is nested
            // inside Order.
            Assert.Equal("{\"Order\":{\"Line\":{\"Qty\":\"3\"}}}", JsonSerializer.ConvertBlocksDocumentToJSon(root).Replace("\r\n", string.Empty));
        }

        [Fact]
        public void OnlyBlocksXmlOrJsonGiveJson()
        {
            // Only a blocks document or text set through JsonValue gives JSON; other XML and a
            // plain string "{}" give null.
            Assert.Null(new MethodDataValue { XmlValue = XDocument.Parse("<other/>") }.JsonValue);
            Assert.Null(new MethodDataValue { StringValue = "{}" }.JsonValue);
            Assert.Equal("{\"a\":1}", new MethodDataValue { JsonValue = "{\"a\":1}" }.JsonValue);
        }

        [Fact]
        public void MessagesCarryTheirMethodValues()
        {
            var method = new MethodData { Values = new List<MethodDataValue>
            {
                new MethodDataValue { Name = "Connection", StringValue = "Server=x" },
                new MethodDataValue { Name = "Items", Index = 0, IntegerValue = 3 },
                new MethodDataValue { Name = "impersonate", BooleanValue = true },
            } };

            // Each message type is serialized and read back, so the method values must survive the
            // JSON round trip inside each of them.
            string json = JsonSerializer.Serialize(new KeyType { connection = "c1", method = method });
            var key = (KeyType)JsonSerializer.Deserialize(json, typeof(KeyType));
            var argument = (ArgumentType)JsonSerializer.Deserialize(JsonSerializer.Serialize(new ArgumentType { method = method }), typeof(ArgumentType));
            var result = (ResultType)JsonSerializer.Deserialize(JsonSerializer.Serialize(new ResultType { d = method }), typeof(ResultType));

            Assert.Equal("c1", key.connection);
            Assert.Equal("Server=x", key.method.GetStringValue("Connection"));
            Assert.True(argument.method.GetBooleanValue("impersonate"));
            // Items is indexed and so cannot be read with the MethodData lookups; it is found by
            // scanning Values for its name and index.
            Assert.Equal(3, result.d.Values.Single(v => v.Name == "Items" && v.Index == 0).IntegerValue);
        }
    }
}
