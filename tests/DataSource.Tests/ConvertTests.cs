/*
 * Checks InternalConvert, which writes values as culture-independent text with ToInternalString
 * and reads them back by type name with ToObject. The third argument of ToObject is true in the
 * invariant cases and false in the culture-parsing cases. Missing, unknown or unparsable input
 * gives null, false or DateTime.MinValue depending on the type, not an exception.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace eCon.DataSource.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void ValuesRoundTripThroughTheirInvariantText()
        {
            // The 45 milliseconds must come back as the three digits ".045".
            var date = new DateTime(2020, 3, 5, 7, 8, 9, 45);

            Assert.Equal("2020-03-05T07:08:09.045", InternalConvert.ToInternalString(date));
            Assert.Equal(date, InternalConvert.ToObject("2020-03-05T07:08:09.045", "System.DateTime", true));
            Assert.Equal("true", InternalConvert.ToInternalString(true));
            // "TRUE" parses, so Boolean text is matched case-insensitively, although true is
            // written as lower-case "true".
            Assert.Equal(true, InternalConvert.ToObject("TRUE", "System.Boolean", true));
            Assert.Equal("-12345678901", InternalConvert.ToInternalString(-12345678901L));
            Assert.Equal(-12345678901L, InternalConvert.ToObject("-12345678901", "System.Int64", true));
        }

        [Fact]
        public void SmallDatePartsArePaddedWithZeros()
        {
            // Year 45 is written with four digits as "0045", and 7 milliseconds as "007", so the
            // text keeps a fixed width.
            Assert.Equal("0045-01-02T03:04:05.007", InternalConvert.ToInternalString(new DateTime(45, 1, 2, 3, 4, 5, 7)));
        }

        [Fact]
        public void NumbersStayInvariantUnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so a culture-dependent conversion would
            // give "1,5" here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("1.5", InternalConvert.ToInternalString(1.5));
                Assert.Equal("2.25", InternalConvert.ToInternalString(2.25m));
                Assert.Equal(1.5, InternalConvert.ToObject("1.5", "System.Double", true));
                Assert.Equal(2.25m, InternalConvert.ToObject("2.25", "System.Decimal", true));
            }
            finally
            {
                // Restored in finally because the thread's culture would otherwise leak into the
                // next test on this thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnparsableOrUnknownValues()
        {
            // An unparsable Boolean gives false, an unparsable Int32 gives null, an unparsable
            // DateTime gives MinValue, and a Guid type name is not handled at all.
            Assert.Equal(false, InternalConvert.ToObject("yes", "System.Boolean", true));
            Assert.Null(InternalConvert.ToObject("x", "System.Int32", true));
            Assert.Equal(DateTime.MinValue, InternalConvert.ToObject("not a date", "System.DateTime", true));
            Assert.Null(InternalConvert.ToObject("1", "System.Guid", true));
            Assert.Null(InternalConvert.ToInternalString(Guid.Empty));
        }

        [Fact]
        public void CultureParsingOfEmptyTextGivesNullButForStrings()
        {
            // With culture parsing, empty text gives null for a number but stays an empty string
            // for System.String, and "yes" gives null rather than false.
            Assert.Null(InternalConvert.ToObject(string.Empty, "System.Int32", false));
            Assert.Equal(string.Empty, InternalConvert.ToObject(string.Empty, "System.String", false));
            Assert.Null(InternalConvert.ToObject("yes", "System.Boolean", false));
            Assert.Equal(true, InternalConvert.ToObject("True", "System.Boolean", false));
        }
    }
}
