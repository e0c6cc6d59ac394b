/*
 * Builds a minimal one-sheet .xlsx package in the temp folder and reads it back through the import
 * wizard's static ReadRows with a list of field definitions. The test checks three things. The
 * header row is not returned, each cell converts by its field's data type with a default for empty
 * cells, and rows that cannot be read are marked invalid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using ValdaLor.Code;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    public class ExcelImportTests
    {
        /// <summary>
        /// A workbook of one sheet whose cells are the given texts (inline strings) or numbers.
        /// </summary>
        private static string Workbook(params object[][] rows)
        {
            // A GUID-based name keeps each call's file apart from any other.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                // Disposing the writer closes the entry's stream, which a zip in Create mode needs
                // before the next entry can be opened.
                void Add(string name, string xml)
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml);
                }
                // Besides the sheet, the package needs four parts: the content types, the root
                // relationship to the workbook, the workbook listing its one sheet, and the
                // workbook's relationship to the sheet file.
                Add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Doubles become numeric value cells. Any other cell is cast to string, so only
                // strings and doubles may be passed, and it is written inline with its XML special
                // characters escaped. Cells carry no reference, so columns follow their order
                // within the row.
                var data = string.Concat(rows.Select(r => "<row>" + string.Concat(r.Select(c => c is double d
                    ? "<c><v>" + d + "</v></c>"
                    : "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)c) + "</t></is></c>")) + "</row>"));
                Add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + data + "</sheetData></worksheet>");
            }
            return file;
        }

        [Fact]
        public void ReadRows_ConvertsCellsByFieldAndMarksRowsThatCantBeRead()
        {
            var file = Workbook(
                new object[] { "نام", "تاریخ", "مبلغ" },
                new object[] { " چای ", "1403/01/01", 2500.0 },
                new object[] { "قهوه", "", "۳۰۰۰" },
                new object[] { "", "1403/01/02", 10.0 },
                new object[] { "کیک", "1403/01/03", "ده" });
            var fields = new List<ExcelField>
            {
                new ExcelField("نام", false),
                new ExcelField("تاریخ", true, "", null, ExcelDataType.Date, DateTime.Today),
                new ExcelField("مبلغ", false, "", null, ExcelDataType.Double, "")
            };

            var rows = ExcelImportWizardForm.ReadRows(file, fields);

            // The first row names the fields and is not among the results, which leaves four data
            // rows.
            Assert.Equal(4, rows.Count);
            // The name is trimmed, the solar-calendar date text becomes a Gregorian DateTime, and
            // the number stays a double.
            Assert.Equal(new object[] { "چای", new DateTime(2024, 3, 20), 2500.0 }, rows[0].Values);
            // The empty date takes the field's default of today, and the text in Persian digits
            // parses to 3000.
            Assert.Equal(new object[] { "قهوه", DateTime.Today, 3000.0 }, rows[1].Values);
            // The third row has an empty name and the fourth has a word in the amount column. Both
            // are invalid and already carry Fail.
            Assert.Equal(new[] { true, true, false, false }, rows.Select(r => r.IsValid));
            Assert.All(rows.Skip(2), r => Assert.Equal(AddDBResult.Fail, r.AddResult));
        }
    }
}
