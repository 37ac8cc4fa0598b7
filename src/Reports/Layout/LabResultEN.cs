/*
 * Declares the English lab result report; the constructor only sets its title, adding no
 * parameters or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Lab result (English) over LabResultDataSet.spRPTLabResultReport_Mobile.</summary>
    public class LabResultEN : DevExpress.XtraReports.UI.XtraReport
    {
        public LabResultEN()
        {
            DisplayName = "Lab Result";
        }
    }
}
