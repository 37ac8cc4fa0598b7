/*
 * Declares the Arabic lab result report; the constructor only sets its title, adding no parameters
 * or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Lab result (Arabic) over LabResultDataSet.spRPTLabResultReport_Mobile.</summary>
    public class LabResultAR : DevExpress.XtraReports.UI.XtraReport
    {
        public LabResultAR()
        {
            DisplayName = "نتيجة التحاليل";
        }
    }
}
