/*
 * Converts the text layer of a PDF into either an Excel workbook or a Word document, using
 * iTextSharp to pull the text page by page. The Excel path writes one sheet in which each text
 * line is a row and each space-separated word is a cell, then opens the file. The Word path writes
 * one paragraph per line. Both share folderPathVerify, which supplies an output path beside the
 * running assembly when none is given.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using OfficeIMO.Word;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SixLabors.ImageSharp;
using DocumentFormat.OpenXml.Wordprocessing;


namespace Business.Commons.PDF
{
    public class PdfBE
    {
        private enum FileTypes
        {
            PDF, DOCX, XLSX
        }

        /// <summary>
        /// No layout is kept; only the extracted text is used, split on newlines and on single
        /// spaces.
        /// </summary>
        public void convertPdfToExcel(string pdfPath, string excelPath = "")
        {

            folderPathVerify(ref excelPath, pdfPath, FileTypes.XLSX);

            SpreadsheetDocument spreadSheetDocument = SpreadsheetDocument.Create(excelPath, SpreadsheetDocumentType.Workbook);

            WorkbookPart workbookPart = spreadSheetDocument.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(new SheetData());

            // The Sheet entry links the workbook to the worksheet part through its relationship
            // id, with SheetId 1 and the name Sheet1 for the single sheet.
            Sheets sheets = spreadSheetDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

            Sheet sheet = new Sheet()
            {
                Id = spreadSheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = "Sheet1"
            };

            sheets.Append(sheet);

            PdfReader pdfReader = new PdfReader(pdfPath);

            // iTextSharp numbers pages from 1, so the loop runs up to NumberOfPages inclusive.
            for (int page = 1; page <= pdfReader.NumberOfPages; page++)
            {
                var lines = PdfTextExtractor.GetTextFromPage(pdfReader, page).Split('\n');
                foreach (var line in lines)
                {
                    // Splitting on a single space keeps empty entries, so two spaces in a row
                    // produce an empty cell and the columns shift with the spacing.
                    var words = line.Split(new[] { " " }, StringSplitOptions.None); // split the line into words
                    int wordCount = words.Length; // count the number of words

                    Row newRow = new Row();

                    for (int i = 0; i < wordCount; i++)
                    {
                        Cell cell = new Cell();
                        // Every cell is stored as a string, so numbers in the PDF stay text in the
                        // sheet.
                        cell.DataType = CellValues.String;
                        if (i < words.Length)
                        {
                            cell.CellValue = new CellValue(words[i].Trim());
                        }
                        else
                        {
                            cell.CellValue = new CellValue("");
                        }
                        newRow.Append(cell);

                    }

                    worksheetPart.Worksheet.GetFirstChild<SheetData>().Append(newRow);

                }
            }

            spreadSheetDocument.Save();

            spreadSheetDocument.Close();

            pdfReader.Close();

            // Opens the written workbook with the program associated with the file type.
            System.Diagnostics.Process.Start(excelPath);
        }
        /// <summary>
        /// Leaves a given path untouched. For an empty one it builds a ReadFiles folder beside the
        /// executing assembly and names the file after the PDF: report.pdf becomes
        /// ReadFiles\report.xlsx, or report.docx for DOCX.
        /// </summary>
        private void folderPathVerify(ref string excelPath, string pdfPath, FileTypes fileType)
        {
            if (string.IsNullOrEmpty(excelPath))
            {
                string folderPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                folderPath += @"\ReadFiles";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                string fileName = Path.GetFileNameWithoutExtension(pdfPath);
                string extension = "xlsx";
                if (fileType == FileTypes.DOCX)
                {
                    extension = "docx";
                }
                excelPath = Path.Combine(folderPath, fileName + "." + extension);
            }
        }
        /// <summary>
        /// Each extracted line becomes one left-aligned black paragraph, trimmed of surrounding
        /// whitespace.
        /// </summary>
        public void ExtractPdfTextToWordDoc(string pdfFilePath, string docxFilePath = "")
        {
            folderPathVerify(ref docxFilePath, pdfFilePath, FileTypes.DOCX);

            PdfReader pdfReader = new PdfReader(pdfFilePath);

            using (WordDocument document = WordDocument.Create(docxFilePath))
            {
                for (int page = 1; page <= pdfReader.NumberOfPages; page++)
                {
                    var lines = PdfTextExtractor.GetTextFromPage(pdfReader, page).Split('\n');
                    foreach (var line in lines)
                    {
                        var words = line.Split(new[] { "\n" }, StringSplitOptions.None);

                        foreach (var word in words)
                        {
                            var paragraph = document.AddParagraph(word.Trim());
                            paragraph.ParagraphAlignment = JustificationValues.Left;
                            paragraph.Color = SixLabors.ImageSharp.Color.Black;
                        }

                    }
                }
                document.Save(true);
            }
        }
    }
}
