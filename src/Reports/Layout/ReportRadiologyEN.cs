/*
 * Declares the English radiology report; the constructor only sets its title, adding no parameters
 * or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Radiology result (English) over RadDataSet.spRPTRadResult_Mobile.</summary>
    public class ReportRadiologyEN : DevExpress.XtraReports.UI.XtraReport
    {
        public ReportRadiologyEN()
        {
            DisplayName = "Radiology Report";
        }
    }
}
