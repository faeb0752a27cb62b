/*
 * Static parsers that turn text, or any IConvertible, into int, long, double, decimal, DateTime,
 * bool or Guid and return a caller-chosen default instead of throwing. Most are a single TryParse
 * with the current culture; the hex parsers use InvariantCulture, and the generic ones catch
 * Convert's exceptions.
 */
using System;

namespace VigilActivation
{
    /// <summary>
    /// 這是一個helper. 功能是把任何object轉換但不丟exception. 
    /// 當type cast失敗時, 回傳的就會是你想要的default value.
    /// </summary>
    public static class NoneExceptionConvert
    {
        /// <summary>
        /// 把originVal轉成int, 失敗就回傳failDefault值.
        /// </summary>
        /// <param name="origin">The origin.</param>
        /// <param name="failDefault">The fail default.</param>
        /// <returns>System.Int32.</returns>
        public static int ToInt32WithDefault(string origin, int failDefault = 0)
        {
            int val;
            bool ok = Int32.TryParse(origin, out val);
            return (ok) ? val : failDefault;
        }

        /// <summary>
        /// HexNumber accepts plain hex digits only, so a "0x" prefix fails; "FFFFFFFF" parses as -1
        /// because eight digits fill all 32 bits.
        /// </summary>
        public static int HexToInt32WithDefault(string origin, int failDefault = 0)
        {
            int val;
            bool ok = System.Int32.TryParse(origin, System.Globalization.NumberStyles.HexNumber,
                System.Globalization.CultureInfo.InvariantCulture, out val);
            return (ok) ? val : failDefault;
        }


        /// <summary>
        /// 把originVal轉成double, 失敗就回傳failDefault值.
        /// </summary>
        /// <param name="origin">The origin string.</param>
        /// <param name="failDefault">The fail default value.</param>
        /// <returns>System.Double.</returns>
        public static double ToDoubleWithDefault(string origin, double failDefault = 0.0)
        {
            double val;
            bool ok = double.TryParse(origin, out val);
            return (ok) ? val : failDefault;
        }

        public static DateTime ToDateTimeWithDefault(string origin, DateTime failDefault)
        {
            DateTime val;
            bool ok = DateTime.TryParse(origin, out val);
            return (ok) ? val : failDefault;
        }

        public static bool ToBooleanWithDefault(string origin, bool failDefault = false)
        {
            bool val;
            bool ok = bool.TryParse(origin, out val);
            return (ok) ? val : failDefault;
        }

        /// <summary>
        /// Strings try bool.TryParse first ("true", "False"), then a float where any nonzero number
        /// is true: "2" gives true and "0.0" false. Other text keeps failDefault.
        /// </summary>
        public static bool ToBooleanVerboseWithDefault<T>(T value, bool failDefault = false)
            where T : IConvertible
        {
            var result = failDefault;
            try
            {
                // A null value throws from GetType, and the catch returns failDefault.
                if (value.GetType() == typeof(string))
                {
                    var v = (value as string);
                    var b = false;
                    var a = 0.0f;
                    if (bool.TryParse(v, out b)) result = b;
                    else if (float.TryParse(v, out a))
                        result = Convert.ToBoolean(a);
                }
                else result = Convert.ToBoolean(value);
            }
            catch { result = failDefault; }
            return result;
        }

        public static long ToLongWithDefault(string origian, long failDefault = 0)
        {
            long val;
            bool ok = long.TryParse(origian, out val);
            return (ok) ? val : failDefault;
        }

        /// <summary>
        /// Bad text gives failDefault, and the result is an int despite the name.
        /// </summary>
        public static int HexToLongWithDefault(string origian, long failDefault)
        {
            int val;
            bool ok = int.TryParse(origian, System.Globalization.NumberStyles.HexNumber,
                System.Globalization.CultureInfo.InvariantCulture, out val);
            // failDefault is cast to int without a range check, so a long outside the int range
            // wraps.
            return (ok) ? val : (int)failDefault;
        }

        /// <summary>
        /// Parses with the default float and thousands styles in the current culture, so text like
        /// "1,000" can count as numeric.
        /// </summary>
        public static bool IsNumeric(string originString)
        {
            double a;
            return double.TryParse(originString, out a);
        }

        public static decimal ToDecimalWithDefault(string value, decimal failDefault = 0m)
        {
            decimal result;
            result = new decimal();
            var ok = decimal.TryParse(value, out result);
            return ok ? result : failDefault;
        }

        /// <summary>
        /// Convert.ToDecimal throws on values it cannot convert, which the catch turns into
        /// failDefault; a null reference gives 0 instead of failDefault.
        /// </summary>
        public static decimal ToDecimalWithDefault<T>(T value, decimal failDefault = 0m)
        {
            decimal result;
            result = new decimal();

            try { result = Convert.ToDecimal(value); }
            catch { result = failDefault; }
            return result;
        }

        public static Guid ToGuidWithDefault(string sGUID, Guid failDefault)
        {
            Guid val = Guid.Empty;
            bool ok = Guid.TryParse(sGUID, out val);
            return (ok) ? val : failDefault;
        }

        /// <summary>
        /// Text that does not parse as a Guid gives Guid.Empty.
        /// </summary>
        public static Guid ToGuid(string sGUID)
        {
            return ToGuidWithDefault(sGUID, Guid.Empty);
        }
    }

}
