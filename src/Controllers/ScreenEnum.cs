/*
 * Gives each screen a fixed, distinct integer from 1 to 20, so a screen can be identified by
 * number.
 */
using System.Web;

namespace MitaRen.Controllers
{
    public enum ScreenEnum 
    { 
        /// <summary>
        /// Numbering starts at 1, so the enum's default value of 0 matches no named screen.
        /// </summary>
        InsuranceContract = 1,
        LabRequestViewer = 2,
        LabTestReprint = 3,
        Reception = 4,
        Doctor = 5,
        BillPayment = 6,
        Reprint = 7,
        InsuranceApprovalManagement = 8,
        Dermatology = 9,
        Appointment = 10,
        InsServicePriceList = 11,
        CompanySettings= 12,
        StoredProcedure = 13,
        PatientRegistration = 14,
        DeletedBillingRequests = 15,
        Service = 16,
        RecieptVoucher = 17,
        LabConfirmation = 18,
        MessageTemplates = 19,
        VitalSigns = 20,
    }
}
