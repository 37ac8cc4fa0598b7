// Stand-in for the DevExpress printing and data-binding types the project names (see XtraReport.cs): the PDF export
// options, the document pages, report parameters and the object data source.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    public enum PdfACompatibility { PdfA2b }

    public class PdfExportOptions
    {
        public PdfACompatibility PdfACompatibility { get; set; }
    }

    public class Page
    {
        public List<string> Lines { get; } = new List<string>();
    }

    public class PageList : List<Page> { }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectConstructorInfo { }

    public class ObjectDataSource
    {
        public object DataSource { get; set; }
        public ObjectConstructorInfo Constructor { get; set; }
    }
}
