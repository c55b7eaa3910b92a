/*
 * Checks Util's text conversions and their fallbacks for bad input, the encrypt and decrypt pairs,
 * and GetBaseURL.
 */
using System;
using MVPClassLib.General;
using Xunit;

namespace MVPClassLib.Tests
{
    public class UtilTests
    {
        [Fact]
        public void ValuesConvertAndBadTextFallsBack()
        {
            DateTime date = new DateTime(2024, 3, 5, 10, 30, 0);

            Assert.Equal(12, Util.String2Int("12"));
            // Expected text comes from ToString, so these checks hold under any current culture.
            Assert.Equal(2.5m, Util.String2Decimal(2.5m.ToString()));
            Assert.Equal(date, Util.String2Date(date.ToString()));
            Assert.True(Util.String2Bool("True"));
            Assert.Equal("12", Util.Int2String(12));
            Assert.Equal(2.5m.ToString(), Util.Decimal2String(2.5m));
            Assert.Equal(date.ToString(), Util.DateTimt2String(date));

            // Unparsable text falls back to zero for numbers and to a fixed date for dates instead
            // of throwing.
            Assert.Equal(0, Util.String2Int("twelve"));
            Assert.Equal(0m, Util.String2Decimal("a lot"));
            Assert.Equal(new DateTime(1900, 1, 1), Util.String2Date("someday"));
        }

        [Fact]
        public void EveryValueComesBackFromItsPair()
        {
            Assert.Equal(-42, Util.DecryptToInt(Util.EncryptInteger(-42)));
            Assert.Equal(3.75m, Util.DecryptToDecimal(Util.EncryptDecimal(3.75m)));
            Assert.True(Util.DecryptToBool(Util.EncryptBool(true)));
            // Text containing '&', '=' and a space round-trips too, as query strings built from it
            // need.
            Assert.Equal("id=7&name=A B", Util.DecryptToString(Util.EncryptString("id=7&name=A B")));
            Assert.Equal(12, Util.DecryptMode(Util.EncryptMode(12)));
        }

        [Fact]
        public void DecryptingBadTextGivesZeroOrThrows()
        {
            Assert.Equal(0, Util.DecryptToInt("not base64!"));
            Assert.Equal(0m, Util.DecryptToDecimal("not base64!"));
            // Bad input gives 0 for numbers, but DecryptToString throws NullReferenceException, so
            // it should only be given text from EncryptString.
            Assert.Throws<NullReferenceException>(() => Util.DecryptToString("not base64!"));
        }

        [Fact]
        public void BaseUrlIsTheRequestsSchemeHostPortAndApplication()
        {
            TestRequest.Begin(port: 8080);
            Assert.Equal("http://127.0.0.1:8080/app", Util.GetBaseURL());

            TestRequest.Begin(secure: true, port: 443);
            // On HTTPS the default port 443 is left out.
            Assert.Equal("https://127.0.0.1/app", Util.GetBaseURL());
        }
    }
}
