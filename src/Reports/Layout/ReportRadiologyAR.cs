/*
 * Declares the Arabic radiology report; the constructor only sets its title, adding no parameters
 * or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Radiology result (Arabic) over RadDataSet.spRPTRadResult_Mobile.</summary>
    public class ReportRadiologyAR : DevExpress.XtraReports.UI.XtraReport
    {
        public ReportRadiologyAR()
        {
            DisplayName = "تقرير الأشعة";
        }
    }
}
