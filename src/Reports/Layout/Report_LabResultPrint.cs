/*
 * Declares the lab result print report; the constructor only sets its title, adding no parameters
 * or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Lab result print over DataSet_LabResult.spRPTLabResultReport.</summary>
    public class Report_LabResultPrint : DevExpress.XtraReports.UI.XtraReport
    {
        public Report_LabResultPrint()
        {
            DisplayName = "Lab Result";
        }
    }
}
