/*
 * Checks, row by row, the type that SydanoFRCVarResponse reports for a raw value and the value it
 * parses. It also checks that the parse gives the same result under de-DE.
 */
using System;
using Sydano.Communication.Robot;
using Xunit;

namespace Tests
{
    /// <summary>
    /// How SydanoFRCVarResponse reads a raw value by its type suffix.
    /// </summary>
    public class ResponseTests
    {
        /// <summary>
        /// The text before "_Boolean" is matched case-sensitively, so "TRUE" gives false. A bad
        /// number keeps its type but parses to null. No suffix gives neither a type nor a value.
        /// </summary>
        [Theory]
        [InlineData("True_Boolean", typeof(bool?), true)]
        [InlineData("TRUE_Boolean", typeof(bool?), false)]
        [InlineData("42_Int", typeof(int?), 42)]
        [InlineData("4x_Int", typeof(int?), null)]
        [InlineData("1.5_Real", typeof(float?), 1.5f)]
        [InlineData("ABC_String", typeof(string), "ABC")]
        [InlineData("ABC", null, null)]
        [InlineData("", null, null)]
        public void AValueIsReadByItsTypeSuffix(string raw, Type type, object expected)
        {
            SydanoFRCVarResponse response = new SydanoFRCVarResponse { VarValue = raw };

            Assert.Equal(type, response.ParsedValueType);
            Assert.Equal(expected, response.ParseVarValue);
            Assert.Equal(expected, DecimalComma.Run(() => response.ParseVarValue));
        }
    }
}
