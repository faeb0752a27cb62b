/*
 * Checks that the converter extension methods return the parsed value for good input and, for
 * anything else, the supplied default or a fixed fallback, without throwing.
 */
using System;
using Vigil.Utils;
using Xunit;

namespace Program.Tests.Activation
{
    public class NoneExceptionConvertTests
    {
        [Fact]
        public void ConvertersFallBackToTheirDefaults()
        {
            Assert.Equal(12, "12".ToInt32WithDefault());
            Assert.Equal(7, "x12".ToInt32WithDefault(7));
            // "AA" is read as hexadecimal: 10 times 16 plus 10 gives 170.
            Assert.Equal(170, NoneExceptionConvert.HexToInt32WithDefault("AA"));
            // A 0x prefix is not accepted, so the default comes back.
            Assert.Equal(-1, "0xAA".HexToInt32WithDefault(-1));
            Assert.Equal(9, "not hex".HexToLongWithDefault(9));
            Assert.Equal(5L, "".ToLongWithDefault(5));
            Assert.Equal(DateTime.MinValue, "never".ToDateTimeWithDefault(DateTime.MinValue));
            // Without a default, ToGuid gives Guid.Empty.
            Assert.Equal(Guid.Empty, "nope".ToGuid());

            Assert.True("True".ToBooleanWithDefault(false));
            Assert.True("1".ToBooleanWithDefault(true));
            // ToBooleanWithDefault does not read "1", so the default decides; the verbose form
            // accepts both 1 and 0.
            Assert.False("1".ToBooleanWithDefault(false));
            Assert.True("1".ToBooleanVerboseWithDefault(false));
            Assert.False("0".ToBooleanVerboseWithDefault(true));
            Assert.True("maybe".ToBooleanVerboseWithDefault(true));
            Assert.True(NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(null, true));
        }
    }
}
