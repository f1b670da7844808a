// Stand-in for iTextSharp.text.pdf.parser.PdfTextExtractor (iTextSharp 5): reads the text shown on a
// page from its content stream with the tokenizer of the LGPL port.
using System.Text;

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// <summary>
        /// The text the page shows, in content-stream order: the strings of the text-showing
        /// operators, a line break for every move to a new line and at the end of each text block.
        /// Strings are read as bytes (one character each), so fonts with two-byte or custom
        /// encodings come out as their raw codes.
        /// </summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            byte[] content = reader.GetPageContent(pageNumber);
            StringBuilder text = new StringBuilder();
            StringBuilder pending = new StringBuilder();
            PrTokeniser tokeniser = new PrTokeniser(content);
            while (tokeniser.NextToken())
            {
                if (tokeniser.TokenType == PrTokeniser.TK_STRING)
                {
                    pending.Append(tokeniser.StringValue);
                }
                else if (tokeniser.TokenType == PrTokeniser.TK_NUMBER)
                {
                    // A large negative kerning inside a TJ array stands for a space between words.
                    if (pending.Length > 0 && float.TryParse(tokeniser.StringValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float kerning) && kerning < -200)
                        pending.Append(' ');
                }
                else if (tokeniser.TokenType == PrTokeniser.TK_OTHER)
                {
                    switch (tokeniser.StringValue)
                    {
                        case "Tj":
                        case "TJ":
                            text.Append(pending);
                            pending.Clear();
                            break;
                        case "'":
                        case "\"":
                            text.Append('\n').Append(pending);
                            pending.Clear();
                            break;
                        case "T*":
                        case "Td":
                        case "TD":
                        case "ET":
                            pending.Clear();
                            if (text.Length > 0 && text[text.Length - 1] != '\n')
                                text.Append('\n');
                            break;
                        default:
                            break;
                    }
                }
            }
            return text.ToString().TrimEnd('\n');
        }
    }
}
