/*
 * checks the string and number extensions: parsing text to an int, which throws FormatException on
 * non-numeric text, and formatting numbers as dollars in the current culture.
 */
using System;
using System.Globalization;
using Xunit;

namespace LINQ2XML_pro.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void ParsesNumbersAndFormatsCurrency()
        {
            // the machine's culture is invariant, so pin one with a dollar sign
            CultureInfo.CurrentCulture = new CultureInfo("en-US");

            Assert.Equal(42, "42".ToInt());
            Assert.Throws<FormatException>(() => "forty-two".ToInt());
            // 1234.5 shows both the group separator and the padding to two decimal places.
            Assert.Equal("$1,234.50", 1234.5.DoubleToDollars());
            Assert.Equal("$42.00", 42.IntToDollars());
            Assert.Equal("$2.25", 2.25f.FloatToDollars());
        }
    }
}
