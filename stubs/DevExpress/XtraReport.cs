// Stand-in for DevExpress XtraReports (a report renderer that cannot be had here), with only the members the project calls.
// A report has a title (DisplayName), parameters and a data source; CreateDocument makes one page listing them (each data
// row as "Column: value" pairs), Pages.AddRange merges pages of other reports, and ExportToPdf writes the pages as a plain
// PDF (PDFsharp, DejaVu Sans). LoadLayout/SaveLayout read and write the title and parameter names as "key=value" lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        public string DisplayName { get; set; }
        public object DataSource { get; set; }
        /// <summary>
        /// DataMember is stored but never read here, whereas DevExpress uses it to choose which
        /// table of a multi-table source such as a DataSet the report prints.
        /// </summary>
        public string DataMember { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public PageList Pages { get; } = new PageList();

        /// <summary>
        /// Unlike DevExpress, where loading a saved layout replaces the whole report, this stub
        /// reads only the title and parameter names and keeps the parameters that are already
        /// present.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            foreach (var line in File.ReadAllLines(fileName).Select(l => l.Split(new[] { '=' }, 2)).Where(l => l.Length == 2))
            {
                if (line[0] == "DisplayName") DisplayName = line[1];
                else if (line[0] == "Parameter" && Parameters[line[1]] == null) Parameters.Add(new Parameter { Name = line[1] });
            }
        }

        public void SaveLayout(Stream stream)
        {
            var writer = new StreamWriter(stream);
            writer.WriteLine("DisplayName=" + DisplayName);
            foreach (var parameter in Parameters) writer.WriteLine("Parameter=" + parameter.Name);
            writer.Flush();
        }

        public void CreateDocument()
        {
            var page = new Page();
            page.Lines.Add(DisplayName ?? "");
            foreach (var parameter in Parameters) page.Lines.Add(parameter.Name + ": " + Text(parameter.Value));
            AddRows(page.Lines, DataSource);
            Pages.Clear();
            Pages.Add(page);
        }

        public void ExportToPdf(string path)
        {
            if (Pages.Count == 0) CreateDocument();
            PdfFonts.Register();
            var title = new XFont("DejaVu Sans", 13, XFontStyleEx.Bold);
            var body = new XFont("DejaVu Sans", 9);
            var measure = XGraphics.CreateMeasureContext(new XSize(595, 842), XGraphicsUnit.Point, XPageDirection.Downwards);
            using (var document = new PdfDocument())
            {
                foreach (var page in Pages)
                {
                    XGraphics graphics = null;
                    double y = 0;
                    for (int i = 0; i < page.Lines.Count; i++)
                    {
                        var font = i == 0 ? title : body;
                        foreach (var line in Wrap(page.Lines[i], font, measure, 515))
                        {
                            if (graphics == null || y > 800)
                            {
                                graphics?.Dispose();
                                graphics = XGraphics.FromPdfPage(document.AddPage());
                                y = 40;
                            }
                            graphics.DrawString(Visual(line), font, XBrushes.Black, new XPoint(40, y));
                            y += font.Height + 2;
                        }
                    }
                    graphics?.Dispose();
                }
                if (document.PageCount == 0) document.AddPage();
                document.Save(path);
            }
        }

        static void AddRows(List<string> lines, object data)
        {
            if (data is ObjectDataSource objectDataSource)
                data = objectDataSource.DataSource is Type type ? (objectDataSource.Constructor != null ? Activator.CreateInstance(type) : null) : objectDataSource.DataSource;
            if (data is DataTable table)
            {
                foreach (DataRow row in table.Rows)
                    lines.Add(Cells(table.Columns.Cast<DataColumn>().Where(c => !c.AutoIncrement).Select(c => new KeyValuePair<string, object>(c.ColumnName, row[c]))));
            }
            else if (data is IEnumerable items && !(data is string))
            {
                foreach (var item in items) AddRows(lines, item);
            }
            else if (data != null)
            {
                var properties = data.GetType().GetProperties();
                Func<Type, bool> isList = t => t != typeof(string) && typeof(IEnumerable).IsAssignableFrom(t);
                lines.Add(Cells(properties.Where(p => !isList(p.PropertyType)).Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(data)))));
                foreach (var property in properties.Where(p => isList(p.PropertyType))) AddRows(lines, property.GetValue(data));
            }
        }

        static string Cells(IEnumerable<KeyValuePair<string, object>> cells)
        {
            return string.Join("   ", cells.Where(c => c.Value != null && c.Value != DBNull.Value && !(c.Value is byte[])).Select(c => c.Key + ": " + Text(c.Value)));
        }

        static string Text(object value)
        {
            if (value is DateTime date) return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The text in lines no wider than width; an empty text gives no line (an empty one damages the PDF).</summary>
        static IEnumerable<string> Wrap(string text, XFont font, XGraphics measure, double width)
        {
            var line = "";
            foreach (var word in text.Split(' '))
            {
                var next = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && measure.MeasureString(next, font).Width > width)
                {
                    yield return line;
                    next = word;
                }
                line = next;
            }
            if (line.Length > 0) yield return line;
        }

        // The writer draws left to right: runs of Arabic are drawn reversed, so a reader of the PDF gets them in their order.
        static string Visual(string line)
        {
            return Regex.Replace(line, @"[\u0600-\u06FF]+(?:\s+[\u0600-\u06FF]+)*", m => new string(m.Value.Reverse().ToArray()));
        }

        class PdfFonts : IFontResolver
        {
            static bool registered;

            public static void Register()
            {
                lock (typeof(PdfFonts))
                {
                    if (!registered) GlobalFontSettings.FontResolver = new PdfFonts();
                    registered = true;
                }
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
            }
        }
    }
}

namespace DevExpress.XtraReports
{
    public static class DataSourceManager
    {
        /// <summary>
        /// This stub ignores includeSubReports and returns only the report's own DataSource when it
        /// is a T, whereas DevExpress also searches the subreports when that flag is true.
        /// </summary>
        public static IEnumerable<T> GetDataSources<T>(UI.XtraReport report, bool includeSubReports)
        {
            return report.DataSource is T dataSource ? new[] { dataSource } : new T[0];
        }
    }
}
