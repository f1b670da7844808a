// Stand-in for OfficeIMO.Word (WordDocument and WordParagraph), which the registry here does not serve:
// the members PdfBE calls, writing a real .docx through DocumentFormat.OpenXml: one paragraph per
// AddParagraph, with its alignment and text colour.
using System;
using System.Diagnostics;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OfficeIMO.Word
{
    /// <summary>
    /// Offers only Create, AddParagraph, Save and Dispose in this stub; the library's WordDocument
    /// can also load existing files and add tables, among much else.
    /// </summary>
    public class WordDocument : IDisposable
    {
        private readonly string _filePath;
        private readonly WordprocessingDocument _document;
        private readonly Body _body;

        private WordDocument(string filePath)
        {
            _filePath = filePath;
            _document = WordprocessingDocument.Create(filePath, DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
            MainDocumentPart mainPart = _document.AddMainDocumentPart();
            _body = new Body();
            mainPart.Document = new Document(_body);
        }

        public static WordDocument Create(string filePath)
        {
            return new WordDocument(filePath);
        }

        public WordParagraph AddParagraph(string text)
        {
            var paragraph = new Paragraph();
            var run = new Run(new Text(text ?? "") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
            paragraph.Append(run);
            _body.Append(paragraph);
            return new WordParagraph(paragraph, run);
        }

        /// <summary>Saves the document; openWord opens it afterwards in the program the system gives .docx files.</summary>
        public void Save(bool openWord = false)
        {
            _document.MainDocumentPart.Document.Save();
            _document.Save();
            if (openWord)
            {
                try
                {
                    Process.Start(new ProcessStartInfo(_filePath) { UseShellExecute = true });
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            _document.Dispose();
        }
    }

    /// <summary>
    /// Exposes only ParagraphAlignment and Color in this stub; the library's WordParagraph also has
    /// Bold, Italic, FontSize and other formatting.
    /// </summary>
    public class WordParagraph
    {
        private readonly Paragraph _paragraph;
        private readonly Run _run;

        internal WordParagraph(Paragraph paragraph, Run run)
        {
            _paragraph = paragraph;
            _run = run;
        }

        public JustificationValues? ParagraphAlignment
        {
            get => _paragraph.ParagraphProperties?.Justification?.Val?.Value;
            set
            {
                ParagraphProperties properties = _paragraph.ParagraphProperties ?? _paragraph.PrependChild(new ParagraphProperties());
                properties.Justification = value.HasValue ? new Justification { Val = value.Value } : null;
            }
        }

        public SixLabors.ImageSharp.Color Color
        {
            get
            {
                string hex = _run.RunProperties?.Color?.Val?.Value;
                return hex == null ? SixLabors.ImageSharp.Color.Black : SixLabors.ImageSharp.Color.ParseHex(hex);
            }
            set
            {
                RunProperties properties = _run.RunProperties ?? _run.PrependChild(new RunProperties());
                properties.Color = new DocumentFormat.OpenXml.Wordprocessing.Color { Val = value.ToHex().Substring(0, 6) };
            }
        }
    }
}
