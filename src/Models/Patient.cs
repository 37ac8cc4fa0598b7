/*
 * Holds a patient's identity, contact details, Arabic and English name parts, and links to
 * organisation, branch and company. When a procedure row is mapped onto it, NULL columns are
 * skipped. Strings and Patient_BirthDate then stay null, and the long and int fields stay 0. Other
 * values are converted to the property's type.
 */
using System;

namespace MitaRen.Models
{
    /// <summary>A patient account: filled from the patient procedures' rows by column name, and bound from JSON bodies.</summary>
    public class Patient
    {
        public string Patient_Code { get; set; }
        public string ID_Number { get; set; }
        public string User_Name { get; set; }
        public string Password { get; set; }
        public string Salt { get; set; }
        public string Email { get; set; }
        public string Patient_Mobile { get; set; }
        public string Patient_Phone { get; set; }
        public string Patient_FirstName_Ar { get; set; }
        public string Patient_FatherName_Ar { get; set; }
        public string Patient_MiddleName_Ar { get; set; }
        public string Patient_LastName_Ar { get; set; }
        public string Patient_Name_Ar { get; set; }
        public string Patient_FirstName_En { get; set; }
        public string Patient_FatherName_En { get; set; }
        public string Patient_MiddleName_En { get; set; }
        public string Patient_LastName_En { get; set; }
        public string Patient_Name_En { get; set; }
        public string CountryCode { get; set; }
        public string Sex { get; set; }
        public DateTime? Patient_BirthDate { get; set; }
        /// <summary>
        /// Column matching ignores case, so org_Id is filled from a column spelled Org_ID or ORG_ID
        /// alike.
        /// </summary>
        public long org_Id { get; set; }
        public string Patient_Address { get; set; }
        public string Patient_ID_Type { get; set; }
        public string Job_Name { get; set; }
        public string PlaceOfWork { get; set; }
        public string City { get; set; }
        public string Guardian { get; set; }
        /// <summary>
        /// Kept as an int; a row value of another numeric type is converted with
        /// Convert.ChangeType.
        /// </summary>
        public int Clinic_knownFrom { get; set; }
        public string Country { get; set; }
        public string Patient_Code_F { get; set; }
        public string Patient_Code_M { get; set; }
        public long Fk_Branch_Id { get; set; }
        public long Fk_Company_ID { get; set; }
    }
}
