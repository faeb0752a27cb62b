using System;
using System.Globalization;

namespace Vigil.Utils
{
    public static class NoneExceptionConvert
    {
        /// <summary>
        ///    Converts the string representation of a number to its 32-bit signed integer equivalent.An exception is not thrown if the conversion fails.
        /// </summary>
        /// <param name="origin">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>int value of specified sting</returns>
        public static int ToInt32WithDefault(this string origin, int failDefault = 0)
        {
            int nReturnValue = 0;
            if (!int.TryParse(origin, out nReturnValue))
            {
                return failDefault;
            }
            return nReturnValue;
        }

        /// <summary>
        /// Converts string to equivalent int presentation of hex, 
        /// e.g. Converts "AA" to 170.
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="failDefault"></param>
        /// <returns></returns>
        public static int HexToInt32WithDefault(this string origin, int failDefault = 0)
        {
            int nReturnValue = 0;
            // Hex parsing is culture-invariant and takes no "0x" prefix, so "0xAA" fails and
            // returns failDefault.
            if (!int.TryParse(origin, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nReturnValue))
            {
                return failDefault;
            }
            return nReturnValue;
        }


        /// <summary>
        /// Converts the string representation of a number to its 64-bit floating-point number equivalent.
        /// </summary>
        /// <param name="origin">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>double presentation of specified string</returns>
        public static double ToDoubleWithDefault(this string origin, double failDefault = 0.0)
        {
            double retVal = 0;
            // Parsing uses the current culture, so the decimal separator depends on the machine;
            // the same applies to the date, long and decimal parsers here.
            if (!double.TryParse(origin, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a number in the format of the given culture to its 64-bit floating-point number equivalent.
        /// </summary>
        /// <param name="origin">String to convert</param>
        /// <param name="provider">culture format of the string, e.g. CultureInfo.InvariantCulture</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>double presentation of specified string</returns>
        public static double ToDoubleWithDefault(this string origin, IFormatProvider provider, double failDefault = 0.0)
        {
            double retVal = 0;
            if (!double.TryParse(origin, NumberStyles.Float | NumberStyles.AllowThousands, provider, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a date and time to its System.DateTime equivalent.
        /// </summary>
        /// <param name="origin">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>DateTime presentation of specified string</returns>
        public static DateTime ToDateTimeWithDefault(this string origin, DateTime failDefault)
        {
            DateTime retVal;
            if (!DateTime.TryParse(origin, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a Boolean value to its System.Boolean equivalent.
        /// </summary>
        /// <param name="origin">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Boolean presentation of specified string</returns>
        public static bool ToBooleanWithDefault(this string origin, bool failDefault = false)
        {
            bool retVal = false;
            if (!bool.TryParse(origin, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a Boolean value or Integer Value to its System.Boolean equivalent.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Boolean presentation of specified string</returns>
        public static bool ToBooleanVerboseWithDefault<T>(this T value, bool failDefault = false)
           where T : IConvertible
        {
            bool convertSuccess = failDefault;
            try
            {
                // A null value throws on GetType and is caught, so failDefault is returned.
                if (value.GetType() == typeof(string))
                {
                    string sValue = value as string;
                    bool bValue = false;
                    float fValue = 0;
                    // "true" and "false" are tried first; otherwise any number other than zero is
                    // true, e.g. "2.5" gives true and "0" gives false.
                    if (bool.TryParse(sValue, out bValue))
                    {
                        convertSuccess = bValue;
                    }
                    else if (float.TryParse(sValue, out fValue))
                    {
                        convertSuccess = Convert.ToBoolean(fValue);
                    }
                }
                else
                {
                    // Other IConvertible types use Convert, which throws for types such as
                    // DateTime; that is caught and failDefault returned.
                    convertSuccess = Convert.ToBoolean(value);
                }
            }
            catch
            {
                convertSuccess = failDefault;
            }

            return convertSuccess;
        }

        /// <summary>
        /// Converts the string representation of a number to its 64-bit signed integer equivalent.
        /// </summary>
        /// <param name="origian">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>long presentation of specified string</returns>
        public static long ToLongWithDefault(this string origian, long failDefault = 0)
        {
            long retVal = 0;
            if (!long.TryParse(origian, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a hex to its 32-bit signed integer equivalent.
        /// </summary>
        /// <param name="origian">String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>int presentation of specified string</returns>
        public static int HexToLongWithDefault(this string origian, long failDefault)
        {
            int retVal = 0;
            // Despite the name this parses into an int, so a hex string longer than 32 bits fails
            // and failDefault is cut down to int.
            if (!int.TryParse(origian, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out retVal))
            {
                return (int)failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether a string is in a valid Double format.
        /// </summary>
        /// <param name="originString">string which need to test</param>
        /// <returns>true - valid Double</returns>
        public static bool IsNumeric(this string originString)
        {
            double retVal = 0;
            return double.TryParse(originString, out retVal);
        }

        /// <summary>
        /// Converts the string representation of a number to its Decimal equivalent.
        /// </summary>
        /// <param name="value"> String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Decimal value of specified string </returns>
        public static decimal ToDecimalWithDefault(this string value, decimal failDefault = 0)
        {
            Decimal retVal = default(decimal);
            if (!Decimal.TryParse(value, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the string representation of a number in the format of the given culture to its Decimal equivalent.
        /// </summary>
        /// <param name="value"> String to convert</param>
        /// <param name="provider">culture format of the string, e.g. CultureInfo.InvariantCulture</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Decimal value of specified string </returns>
        public static decimal ToDecimalWithDefault(this string value, IFormatProvider provider, decimal failDefault = 0)
        {
            Decimal retVal = default(decimal);
            if (!Decimal.TryParse(value, NumberStyles.Number, provider, out retVal))
            {
                return failDefault;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the value to Decimal equivalent.
        /// </summary>
        /// <typeparam name="T"> Object, not string because Decimal.TryParse won't accept Decimal type</typeparam>
        /// <param name="value">Object to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Decimal value of specified string </returns>
        public static decimal ToDecimalWithDefault<T>(T value, decimal failDefault = 0)
        {
            Decimal retVal = default(decimal);
            try
            {
                // Convert covers numbers and numeric strings; a null value gives 0 instead of
                // failDefault.
                retVal = Convert.ToDecimal(value);
            }
            catch
            {
                retVal = failDefault;
            }

            return retVal;
        }

        /// <summary>
        /// Converts string to Guid
        /// </summary>
        /// <param name="sGUID"> String to convert</param>
        /// <param name="failDefault">default value if failed</param>
        /// <returns>Guid of specified string </returns>
        public static Guid ToGuidWithDefault(this string sGUID, Guid failDefault)
        {
            Guid retVal = Guid.Empty;
            if (!Guid.TryParse(sGUID, out retVal))
            {
                return failDefault;
            }

            return retVal;
        }

        /// <summary>
        /// Converts string to Guid
        /// </summary>
        /// <param name="sGUID"> String to convert</param>
        /// <returns>Guid of specified string, else if fails returns Guid.Empty</returns>
        public static Guid ToGuid(this string sGUID)
        {
            return ToGuidWithDefault(sGUID, Guid.Empty);
        }
    }
}
