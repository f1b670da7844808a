/*
 * Opens a WhatsApp chat through a wa.me link handed to Process.Start, optionally with URL-escaped
 * text, after normalizing the number. A number shorter than 13 characters that starts with a
 * single "0" has that zero replaced by the country code from CompanySettingDAO. For example,
 * "0501234567" becomes that code followed by "501234567". The batch method splits a StringBuilder
 * on runs of non-digits and rebuilds it with each number normalized and comma-terminated.
 */
using Data.DAO.Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Data.CommonMethods
{
    public class MessageAPI
    {
        public void WhatsAppOpen(string cellPhone, string message = "")
        {
            if (string.IsNullOrEmpty(cellPhone))
            {
                return;
            }
            // An empty message opens the chat alone, with no text query.
            cellPhone = VerifyCellPhoneNumber(cellPhone);
            if (string.IsNullOrEmpty(message))
            {
                Process.Start("https://wa.me/" + cellPhone);
            }
            else
            {
                Process.Start("https://wa.me/" + cellPhone + "?text=" + Uri.EscapeDataString(message));
            }
        }

        public string VerifyCellPhoneNumber(string cellPhone)
        {
            if (string.IsNullOrEmpty(cellPhone))
            {
                return "";
            }
            if (cellPhone.Length < 13 && !cellPhone.StartsWith("00") && cellPhone.StartsWith("0"))
            {
                cellPhone = cellPhone.Remove(0, 1);
                cellPhone = cellPhone.Insert(0, new CompanySettingDAO().getCountryCode());
            }
            return cellPhone;
        }

        public StringBuilder VerifyCellPhoneNumbers(StringBuilder toNumbers)
        {
            // Any non-digit run, such as "; " or " / ", separates numbers, so "+" signs and spaces
            // are dropped.
            var pieces = Regex.Split(toNumbers.ToString(), @"\D+");
            toNumbers.Clear();
            foreach (var piece in pieces)
            {
                if (!string.IsNullOrEmpty(piece))
                {
                    // The comma is added before normalizing, so it counts toward the 13-character
                    // limit.
                    toNumbers.Append(VerifyCellPhoneNumber(piece + ","));
                }
            }
            return toNumbers;
        }
    }
}
