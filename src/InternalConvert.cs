/*
 * Converts .NET values to and from a culture-independent internal string form, and parses text by
 * type name. ToInternalString writes booleans as lowercase true/false, numbers with the invariant
 * culture, and DateTime as a fixed yyyy-MM-ddTHH:mm:ss.fff layout padded by LeadingZeroNumber.
 * ToObject with isInternal true reads that form back; decimals and doubles go through
 * ToLocalizedDoubleString so the current-culture parser accepts the dot. With isInternal false it
 * defers to the two-argument overload, which parses with current-culture rules and treats empty
 * strings differently. Type names without a case yield null in every path.
 */
using System;
using System.Globalization;

namespace eCon.DataSource
{
    public static class InternalConvert
    {
        public static string ToInternalString(object value)
        {
            string result = null;
            if (value != null)
            {
                // Dispatch is on the runtime type's full name, so values such as Single, Int16 or
                // enums match no case and the result stays null.
                switch (value.GetType().ToString())
                {
                    case "System.Boolean":
                        // Literal lowercase text is written, unlike bool.ToString, which gives
                        // True or False.
                        if ((bool)value)
                            result = "true";
                        else
                            result = "false";
                        break;
                    case "System.Int32":
                        result = ((int)value).ToString(CultureInfo.InvariantCulture);
                        break;
                    case "System.Int64":
                        result = ((long)value).ToString(CultureInfo.InvariantCulture);
                        break;
                    case "System.Decimal":
                        result = ((decimal)value).ToString(CultureInfo.InvariantCulture);
                        break;
                    case "System.Double":
                        result = ((double)value).ToString(CultureInfo.InvariantCulture);
                        break;
                    case "System.DateTime":
                        // The date's Kind is ignored: the wall-clock fields are written as they
                        // are, with no offset or zone suffix. For example, year 987 becomes 0987,
                        // month 3 becomes 03 and millisecond 5 becomes 005.
                        var dateWithTimeZone = (DateTime)value;
                        result = LeadingZeroNumber(dateWithTimeZone.Year, 1000) + "-" + LeadingZeroNumber(dateWithTimeZone.Month, 10) + "-" + LeadingZeroNumber(dateWithTimeZone.Day, 10) +
                                "T" + LeadingZeroNumber(dateWithTimeZone.Hour, 10) + ":" + LeadingZeroNumber(dateWithTimeZone.Minute, 10) + ":" + LeadingZeroNumber(dateWithTimeZone.Second, 10) + "." +
                                LeadingZeroNumber(dateWithTimeZone.Millisecond, 100);
                        break;
                    case "System.String":
                        result = (string)value;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards the type's full name, so a null Type returns null without any parsing.
        /// </summary>
        internal static object ToObject(string value, Type type, bool isInternal)
        {
            if (type != null)
                return ToObject(value, type.ToString(), isInternal);
            return null;
        }

        public static object ToObject(string value, string type, bool isInternal)
        {
            // The internal path expects text in the form ToInternalString writes.
            if (isInternal)
            {
                object result = null;

                // Only a null value returns null here. An empty string still reaches the parsers,
                // so Boolean gives false and DateTime gives DateTime.MinValue, while the numeric
                // types give null.
                if (value != null)
                {
                    switch (type)
                    {
                        case "System.Boolean":
                            // Only the text true, in any casing, gives true; any other text,
                            // including unreadable text, gives false rather than null.
                            if (string.Compare(value, "true", StringComparison.OrdinalIgnoreCase) == 0)
                                result = true;
                            else
                                result = false;
                            break;
                        case "System.Int32":
                            int nResult;
                            // A failed parse, such as a number beyond the Int32 range, leaves
                            // result null.
                            if (Int32.TryParse(value, out nResult))
                                result = nResult;
                            break;
                        case "System.Int64":
                            long nLargeResult;
                            if (Int64.TryParse(value, out nLargeResult))
                                result = nLargeResult;
                            break;
                        case "System.Decimal":
                            decimal nDecimalResult;
                            // The internal dot is first swapped for the culture's separator; in a
                            // comma culture 1.5 becomes 1,5 before parsing.
                            if (decimal.TryParse(ToLocalizedDoubleString(value), out nDecimalResult))
                                result = nDecimalResult;
                            break;
                        case "System.Double":
                            double nRealResult;
                            if (double.TryParse(ToLocalizedDoubleString(value), out nRealResult))
                                result = nRealResult;
                            break;
                        case "System.DateTime":
                            DateTime dValue;
                            // The TryParse result is ignored, so unparsable text yields
                            // DateTime.MinValue, never null.
                            DateTime.TryParse(value, out dValue);
                            result = dValue;
                            break;
                        case "System.String":
                            result = value;
                            break;
                    }
                }
                return result;
            }
            // Non-internal text goes to the culture-aware overload, which behaves differently for
            // empty strings and booleans.
            return ToObject(value, type);
        }

        /// <summary>
        /// Parses user-formatted text with current-culture rules. bool.TryParse accepts only true
        /// or false in any case, so other text gives null here instead of false.
        /// </summary>
        public static object ToObject(string value, string dotNetType)
        {

            object result = null;
            // Null or empty input yields null for every type except String, which returns the
            // input itself: null stays null and empty stays empty.
            if (!string.IsNullOrEmpty(value))
            {
                switch (dotNetType)
                {
                    case "System.Boolean":
                        bool resultBoolean;
                        if (bool.TryParse(value, out resultBoolean))
                            result = resultBoolean;
                        break;
                    case "System.Int32":
                        int resultInteger;
                        if (int.TryParse(value, out resultInteger))
                            result = resultInteger;
                        break;
                    case "System.Int64":
                        long resultLong;
                        if (long.TryParse(value, out resultLong))
                            result = resultLong;
                        break;
                    case "System.Decimal":
                        decimal resultDecimal;
                        if (decimal.TryParse(value, out resultDecimal))
                            result = resultDecimal;
                        break;
                    case "System.Double":
                        double resultReal;
                        if (double.TryParse(value, out resultReal))
                            result = resultReal;
                        break;
                    case "System.DateTime":
                        DateTime resultDateTime;
                        if (DateTime.TryParse(value, out resultDateTime))
                            result = resultDateTime;
                        break;
                    case "System.String":
                        result = value;
                        break;
                }
            }
            else
            {
                if (string.Compare(dotNetType, "System.String", StringComparison.Ordinal) == 0)
                    result = value;
            }
            return result;
        }

        private static string ToLocalizedDoubleString(string internalValue)
        {
            var result = internalValue;
            // we get the current decimal separator:
            var decimalSeperator = 1.2.ToString()[1];
            // Only a comma separator triggers the swap; in a dot culture the text passes through
            // unchanged.
            if (decimalSeperator == ',')
                result = internalValue.Replace('.', decimalSeperator);

            return result;
        }

        /// <summary>
        /// Pads with zeros up to the digit count of bound by recursing with bound / 10 while value
        /// is below it. Trace for value 7 and bound 100: 7 &lt; 100 adds a 0 and recurses with 10;
        /// 7 &lt; 10 adds a 0 and recurses with 1; a bound below 10 returns 7, giving 007. A value
        /// at or above bound comes back unpadded, so 12 with bound 10 gives 12.
        /// </summary>
        private static string LeadingZeroNumber(int value, int bound)
        {
            if (value < bound)
            {
                if (bound < 10)
                    return value.ToString(CultureInfo.InvariantCulture);
                else
                    return "0" + LeadingZeroNumber(value, bound / 10);
            }
            return value.ToString(CultureInfo.InvariantCulture);
        }

    }
}
