/*
 * Declares the English counterpart of DoctorPrescriptionAR; its constructor sets only the title
 * and adds no parameters or data source.
 */
namespace MitaRen.Reports.Layout
{
    /// <summary>Prescription (English) over DoctorPrescriptionDataSet.spGetTrnPharmacy_Detail_Mobile.</summary>
    public class DoctorPrescriptionEN : DevExpress.XtraReports.UI.XtraReport
    {
        public DoctorPrescriptionEN()
        {
            DisplayName = "Doctor Prescription";
        }
    }
}
