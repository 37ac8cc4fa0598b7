/*
 * Declares the detailed visit report; its constructor sets the title and registers four named
 * parameters in the same order as Report_PatientVisitNoDetails.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Visit details over DataSet_PatientVisitData.spGetPatient_All_Visit_Date, with the branch, organisation and doctor's note.</summary>
    public class Report_PatientVisit : DevExpress.XtraReports.UI.XtraReport
    {
        public Report_PatientVisit()
        {
            DisplayName = "Patient Visit Details";
            // Each parameter is added without a Value, so it stays null until a caller assigns it
            // by name.
            Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "Branch_Id" });
            Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "Org_Id" });
            Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "DocNote" });
            Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "BranchName" });
        }
    }
}
