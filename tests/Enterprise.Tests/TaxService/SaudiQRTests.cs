/*
 * Tests that SaudiQR.ConvertToQR encodes seller, VAT number, timestamp and two-decimal totals as
 * base64 tag-length-value bytes, and returns an empty string for a blank seller, a 1999 date or
 * zero totals. ReadTlv decodes the bytes back into a tag map for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TaxService.SaudiTax;
using Xunit;

namespace Enterprise.Tests.TaxService
{
    public class SaudiQRTests
    {
        private static Dictionary<int, string> ReadTlv(string base64)
        {
            var bytes = Convert.FromBase64String(base64);
            var tags = new Dictionary<int, string>();
            for (int i = 0; i < bytes.Length;)
            {
                // Each record is a tag byte, a one-byte length (so at most 255 bytes), then the
                // UTF-8 value; a truncated record throws instead of looping.
                int tag = bytes[i], length = bytes[i + 1];
                // A repeated tag keeps only its last value.
                tags[tag] = Encoding.UTF8.GetString(bytes, i + 2, length);
                i += 2 + length;
            }
            return tags;
        }

        [Fact]
        public void QrHoldsSellerVatNumberTimeAndRoundedTotals()
        {
            var qr = new SaudiQR().ConvertToQR("Sample Trading", "300000000000003", new DateTime(2024, 3, 5, 13, 5, 9), 115.456m, 15.06m);

            var tags = ReadTlv(qr);
            Assert.Equal("Sample Trading", tags[1]);
            Assert.Equal("300000000000003", tags[2]);
            Assert.Equal("2024-03-05T13:05:09Z", tags[3]);
            // The total 115.456m is expected as "115.46", rounded to two decimals.
            Assert.Equal("115.46", tags[4]);
            Assert.Equal("15.06", tags[5]);
            Assert.Contains("115.46", new SaudiQR().DecodedBase64(qr));
        }

        [Fact]
        public void QrIsEmptyForMissingSellerOldDateOrNoTotal()
        {
            var qr = new SaudiQR();
            Assert.Equal("", qr.ConvertToQR("", "3", new DateTime(2024, 1, 1), 10m, 1m));
            Assert.Equal("", qr.ConvertToQR("S", "3", new DateTime(1999, 1, 1), 10m, 1m));
            Assert.Equal("", qr.ConvertToQR("S", "3", new DateTime(2024, 1, 1), 0m, 0m));
        }
    }
}
