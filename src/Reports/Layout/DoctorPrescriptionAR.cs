/*
 * Declares the Arabic prescription report; its constructor sets only the display title, with no
 * parameters or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Prescription (Arabic) over DoctorPrescriptionDataSet.spGetTrnPharmacy_Detail_Mobile.</summary>
    public class DoctorPrescriptionAR : DevExpress.XtraReports.UI.XtraReport
    {
        public DoctorPrescriptionAR()
        {
            DisplayName = "الوصفة الطبية";
        }
    }
}
