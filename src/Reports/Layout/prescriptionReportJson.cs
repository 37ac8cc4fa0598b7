/*
 * Declares the prescription report; among these layouts it is the only one whose constructor also
 * sets a data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Prescription over an object data source of the posted PrescriptionRequestJson.</summary>
    public class prescriptionReportJson : DevExpress.XtraReports.UI.XtraReport
    {
        public prescriptionReportJson()
        {
            DisplayName = "Prescription";
            // The data source receives the PrescriptionRequestJson type, not an instance, with a
            // constructor description that takes no arguments.
            DataSource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource { DataSource = typeof(MitaRen.Controllers.PrescriptionRequestJson), Constructor = new DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo() };
        }
    }
}
