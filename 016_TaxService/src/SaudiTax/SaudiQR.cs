/*
 * Builds and reads tag-length-value QR payloads for invoices. ConvertToQR validates the input,
 * then writes five fields in a fixed order as hex text through ConvertStringtoHex, and
 * CovertToBase64 turns that hex into bytes and Base64. DecodedBase64 goes the other way: it splits
 * the Base64 bytes back into values and labels them by position. The decoder's labels depend on
 * the encoder keeping the seller, VAT number, date, total and VAT total order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TaxService.SaudiTax
{
    public class SaudiQR
    {
        public string ConvertToQR(string SellerName, string VatNumber, DateTime invoiceDateTime, decimal invoiceTotal, decimal vatTotal, DateTime? invoiceTime = null)
        {
            if (invoiceTime != null)
            {
                // Keeps the calendar date and takes the hour, minute and second from invoiceTime;
                // any milliseconds are dropped.
                invoiceDateTime = new DateTime(invoiceDateTime.Year, invoiceDateTime.Month, invoiceDateTime.Day, invoiceTime.Value.Hour, invoiceTime.Value.Minute, invoiceTime.Value.Second);
            }


            // validateQR returns true for rejected input, so an empty seller name, a year before
            // 2000 or a non-positive total yields an empty string.
            if (validateQR(SellerName, VatNumber, invoiceDateTime, invoiceTotal, vatTotal))
            {
                return "";
            }

            StringBuilder stringBuilder = new StringBuilder();

            // Tags are numbered 1 to 5 in call order; DecodedBase64 relies on this order when it
            // assigns labels.
            int tagNum = 1;
            ConvertStringtoHex(tagNum++, SellerName, ref stringBuilder);
            ConvertStringtoHex(tagNum++, VatNumber, ref stringBuilder);

            StringBuilder dateTimeStringBuilder = new StringBuilder();
            // The "s" format gives year-month-dayThour:minute:second with no offset, and the
            // appended Z marks it as UTC.
            dateTimeStringBuilder.Append(string.Format("{0:s}", invoiceDateTime));
            dateTimeStringBuilder.Append("Z");
            ConvertStringtoHex(tagNum++, dateTimeStringBuilder.ToString(), ref stringBuilder);
            // decimal.Round uses banker's rounding by default, so 12.345 becomes 12.34 and "F"
            // prints "12.34".
            invoiceTotal = decimal.Round(invoiceTotal, 2);
            string decimalForm = invoiceTotal.ToString("F");
            // Some cultures print a comma as the decimal separator; replacing it keeps the value
            // dot-separated.
            decimalForm = decimalForm.Replace(",", ".");
            ConvertStringtoHex(tagNum++, decimalForm, ref stringBuilder);

            vatTotal = decimal.Round(vatTotal, 2);
            decimalForm = vatTotal.ToString("F");
            decimalForm = decimalForm.Replace(",", ".");
            ConvertStringtoHex(tagNum++, decimalForm, ref stringBuilder);

            return CovertToBase64(stringBuilder.ToString());
        }

        private bool validateQR(string sellerName, string vatNumber, DateTime invoiceDateTime, decimal invoiceTotal, decimal vatTotal)
        {
            if (string.IsNullOrEmpty(sellerName))
            {
                return true;
            }
            if (invoiceDateTime < DateTime.MinValue || invoiceDateTime.Year < 2000)
            {
                return true;
            }
            if (invoiceTotal <= 0)
            {
                return true;
            }
            return false;
        }
        private void ConvertStringtoHex(int tagNumber, string tagValue, ref StringBuilder stringBuilder)
        {
            byte[] valueBytes = Encoding.UTF8.GetBytes(tagValue);
            // The byte length is written in hex, padded to two digits when it has one: a length of
            // 10 becomes "0A".
            string strLengthHexa = String.Format("{0:X}", valueBytes.Length);

            string strAppend = "0";

            if (strLengthHexa.Length > 1)
            {
                strAppend = "";
            }


            // For tag 1 and value "Bob" this writes "0103", then the loop adds "426F62".
            stringBuilder.Append(string.Format("0{0}{1}{2}", tagNumber, strAppend, strLengthHexa));

            foreach (byte element in valueBytes)
            {
                Int32 intAsciiString = Convert.ToInt32((char)element);

                stringBuilder.Append(String.Format("{0:X}", intAsciiString));
            }
        }
        /// <summary>
        /// Reads each pair of hex characters as one byte, then Base64-encodes the whole byte array.
        /// </summary>
        private string CovertToBase64(string HexStr)
        {
            // Gives the resulting from converting a hexadecimal string to a base 64 format
            return Convert.ToBase64String(
                                  Enumerable.Range(0, HexStr.Length)
                                  .Where(x => x % 2 == 0)
                                  .Select(x => Convert.ToByte(HexStr.Substring(x, 2), 16))
                                  .ToArray());
        }


        /// <summary>
        /// this method call for decode Tax message from qr code
        /// </summary>
        /// <param name="base64">message as base 64 encoded</param>
        public string DecodedBase64(string base64)
        {
            byte[] base64EncodedBytes = System.Convert.FromBase64String(base64);
            var listValue = new List<string>();
            int pos = 0;
            // Each record is a tag byte, a length byte and then that many value bytes; the tag
            // byte itself is skipped.
            while (pos + 1 < base64EncodedBytes.Length)
            {
                // Clamps the length to the bytes that remain, so a truncated final record still
                // decodes.
                int valueLength = Math.Min(base64EncodedBytes[pos + 1], base64EncodedBytes.Length - pos - 2);
                listValue.Add(Encoding.UTF8.GetString(base64EncodedBytes, pos + 2, valueLength));
                pos += 2 + valueLength;
            }
            string entryText = "";
            string QRResult = "";
            var idx = 0;
            var sb = new StringBuilder();
            foreach (string entry in listValue)
            {
                if (idx == 0) { sb.Append("\n Seller Name:"); }
                else if (idx == 1) { sb.Append("\n Vat number: "); }
                else if (idx == 2) { sb.Append("\n Invoice date: "); }

                else if (idx == 3)
                {
                    sb.Append("\n Invoice total: ");

                    entryText = entry;
                    // Totals keep only printable ASCII characters.
                    entryText = System.Text.RegularExpressions.Regex.Replace(entryText, @"[^\u0020-\u007E]", string.Empty);

                    if (!string.IsNullOrEmpty(entryText))
                        sb.Append(entryText + Environment.NewLine);

                    idx++;
                    continue;

                }

                else if (idx == 4)
                {
                    sb.Append("\n Vat total: ");

                    entryText = entry;
                    entryText = System.Text.RegularExpressions.Regex.Replace(entryText, @"[^\u0020-\u007E]", string.Empty);

                    if (!string.IsNullOrEmpty(entryText))
                        sb.Append(entryText + Environment.NewLine);

                    idx++;
                    continue;
                }

                idx++;



                entryText = entry;
                // Collects any leading control characters and then removes every occurrence of
                // that prefix from the entry.
                entryText = new string(entryText.TakeWhile(char.IsControl).ToArray());




                if (!string.IsNullOrEmpty(entryText))
                {
                    QRResult = entry;
                    QRResult = QRResult.Replace(entryText, "");
                    sb.Append(QRResult + Environment.NewLine);
                }

                else
                {
                    entryText = entry;

                    // An entry that matches this pattern is replaced with empty text, and empty
                    // results are not appended.
                    entryText = System.Text.RegularExpressions.Regex.Replace(entryText, "^[0 - 9]([.,][0 - 9]{ 1,3})?$", "");

                    if (!string.IsNullOrEmpty(entryText))
                        sb.Append(entryText + Environment.NewLine);

                }
            }


            // Drops the final character of the built text, which is the last character of the
            // trailing newline.
            sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();

        }

    }
}
