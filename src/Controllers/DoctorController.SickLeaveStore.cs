/*
 * Records a doctor-issued sick leave by passing every argument of one method, unchanged, as named
 * parameters to a single stored procedure. It returns the integer that the procedure writes to its
 * output parameter. The method holds no state of its own and relies only on the shared dal field
 * of the partial DoctorController to run the procedure. Patient, visit, branch, date, approval and
 * print details travel together with an optional set of companion fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Http;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        
        #region Sick Leave
       
            
        /// <summary>
        /// Each parameter's C# type decides the SQL type that its SqlParameter infers. The visit
        /// date, the Hijri and Gregorian dates, and the companion birth and expiry dates go as
        /// strings, and any conversion is left to the procedure. RequestDate is sent as a date-time
        /// and Fk_Pat_ID as a decimal. A nullable argument that is null gives a parameter whose
        /// Value is null, which ADO.NET treats as not supplied, so the procedure's own default for
        /// it applies.
        /// </summary>
        public long AddNewSickLeaveDoctor(string PatientCode, string VisitDate, string DoctorCode, long BranchId,
         string DateHijri, int? SickLeaveDays, string EndDateHijri, int IsApprove, string BranchName, string UserName,
         string StartGeoDate, string EndGeoDate, DateTime RequestDate, bool? IsPrinted, int? PatientFileId, long CreatedBy, Decimal Fk_Pat_ID, string FollowerPerson,
         int? SickLeaveType ,int ?IsCompanionCitizen,string IdIqamaNumber,string DateOfBirth,
        string IqamaExpiryDate,string MobileNumber,string EmployeerAr,string EmployeerEn,string JobAr,string JobEn,int? RelationShip)
        {
            // @RSLT is the only value the method reads back. It is declared Int even though the
            // method returns long, so any result fits the 32-bit range before it is widened.
            SqlParameter output = new SqlParameter("@RSLT", SqlDbType.Int);
            // Without the Output direction the parameter would be sent as an input, and the
            // procedure's assignment to it would not reach output.Value.
            output.Direction = ParameterDirection.Output;

            // The call's own return value is not used. The result comes back only through the
            // output parameter object created above, which is passed in among the inputs.
            dal.ExecuteNonQueryStoredProcedure("[Plus].[UspAddNewMstSickLeaveDoctor]", new SqlParameter("@Patient_Code", PatientCode),
                                                                                new SqlParameter("@DateVisit", VisitDate),
                                                                                new SqlParameter("@Doctor_Code", DoctorCode),
                                                                                new SqlParameter("@Fk_Branch_Id", BranchId),
                                                                                new SqlParameter("@Date_Hijri", DateHijri),
                                                                                new SqlParameter("@N_D_SickLeave", SickLeaveDays),
                                                                                new SqlParameter("@End_Date_Hijri", EndDateHijri),
                                                                                new SqlParameter("@isApprov", IsApprove),
                                                                                new SqlParameter("@BranchName", BranchName),
                                                                                new SqlParameter("@UserName", UserName),
                                                                                new SqlParameter("@Start_GeoDate", StartGeoDate),
                                                                                new SqlParameter("@End_GeoDate", EndGeoDate),
                                                                                new SqlParameter("@Request_Date", RequestDate),
                                                                                new SqlParameter("@IS_Printed", IsPrinted),
                                                                                new SqlParameter("@FK_File_ID", PatientFileId),
                                                                                new SqlParameter("@CreatedBy", CreatedBy),
                                                                                output,
                                                                                new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                                                                                new SqlParameter("@Follower_Person", FollowerPerson),
                                                                                new SqlParameter("@SickLeaveType", SickLeaveType),
                                                                                new SqlParameter("@IsCompanionCitizen", IsCompanionCitizen),
                                                                                new SqlParameter("@CompanionIdIqamaNumber", IdIqamaNumber),
                                                                                new SqlParameter("@CompanionDateOfBirth", DateOfBirth),
                                                                                new SqlParameter("@CompanionIqamaExpiryDate", IqamaExpiryDate),
                                                                                new SqlParameter("@CompanionMobileNumber", MobileNumber),
                                                                                new SqlParameter("@CompanionEmployeerAr", EmployeerAr),
                                                                                new SqlParameter("@CompanionEmployeerEn", EmployeerEn),
                                                                                new SqlParameter("@CompanionJobAr", JobAr),
                                                                                new SqlParameter("@CompanionJobEn", JobEn),
                                                                                new SqlParameter("@CompanionRelationShip", RelationShip)
                                                                                );
            // The value is turned into text and then parsed, so a result of 42 becomes "42" and
            // then 42L. Any value whose text is not an integer makes long.Parse throw a
            // FormatException instead of returning.
            return long.Parse(output.Value.ToString());

        }
        #endregion

    }
}
