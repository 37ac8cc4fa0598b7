/*
 * Provides the doctor-facing read endpoints, plus a login and one evaluation update, each built
 * around a single stored procedure or function call. Procedures on the user and security side go
 * through sdal, and clinical data goes through dal. Most endpoints wrap the returned table in
 * Json, answer an empty result with a 500 and an Arabic message, and turn exceptions into a fixed
 * Arabic 500 message, though two return the exception's own message. DoctorLogin is the one
 * multi-step flow: it loads the user's id and salt, hashes the supplied password with that salt,
 * compares the result with the stored value, and only then loads the doctor's details and strips
 * the password and salt columns from the reply.
 */
using FenteVia.DataModelsManager;
using MitaRen.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Text;
using System.Web.Http;
using System.Web.Http.Results;

namespace MitaRen.Controllers
{
	public partial class DoctorController : ApiController
	{
		/// <summary>
		/// Each text filter has three cases. Null or empty adds the parameter with a null Value,
		/// the literal text "null" leaves the parameter out, and any other value is sent as given.
		/// Ids of 0 or less are sent as null. A null Value is not the same as DBNull.Value: ADO.NET
		/// does not send it, so the procedure's default applies, just as when the parameter is left
		/// out.
		/// </summary>
		[HttpGet]
		[Route("GetDoctorsByPrice")]
		public IHttpActionResult GetDoctorsByPrice(string DoctorSpeciality, string ClinicDept_Code, long Branch_ID, long Org_ID, string Doctor_Code, bool HighPrice)
		{
			List<SqlParameter> SqlParameters = new List<SqlParameter>();
			if (!string.IsNullOrEmpty(DoctorSpeciality))
			{
				if (DoctorSpeciality != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@DoctorSpeciality", Value = DoctorSpeciality });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@DoctorSpeciality", Value = null });
			}

			if (!string.IsNullOrEmpty(ClinicDept_Code))
			{
				if (ClinicDept_Code != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = null });
			}

			if (Branch_ID > 0)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = Branch_ID });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = null });
			}

			if (Org_ID > 0)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = Org_ID });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = null });
			}

			if (!string.IsNullOrEmpty(Doctor_Code))
			{
				if (Doctor_Code != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = Doctor_Code });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = null });
			}

			// One of the first two branches always runs, so @HighPrice is always sent carrying the
			// bool as received.
			if (HighPrice)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighPrice", Value = HighPrice });
			}
			else if (!HighPrice)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighPrice", Value = HighPrice });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighPricee", Value = null });

			}

			// There is no try/catch here, so a database error surfaces through Web API's default
			// error handling instead of an Arabic message. An empty table is returned with 200.
			var DoctorsByPrice = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Doctor_ByPrice]", SqlParameters.ToArray());
			return Ok(DoctorsByPrice);

		}

		[HttpGet]
		[Route("GetDoctorsByRate")]
		public IHttpActionResult GetDoctorsByRate(string DoctorSpeciality, string ClinicDept_Code, long Branch_ID, long Org_ID, string Doctor_Code, bool HighRate)
		{
			List<SqlParameter> SqlParameters = new List<SqlParameter>();
			if (!string.IsNullOrEmpty(DoctorSpeciality))
			{
				if (DoctorSpeciality != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@DoctorSpeciality", Value = DoctorSpeciality });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@DoctorSpeciality", Value = null });
			}

			if (!string.IsNullOrEmpty(ClinicDept_Code))
			{
				if (ClinicDept_Code != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = null });
			}

			if (Branch_ID > 0)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = Branch_ID });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Branch_ID", Value = null });
			}

			if (Org_ID > 0)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = Org_ID });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Org_ID", Value = null });
			}

			if (!string.IsNullOrEmpty(Doctor_Code))
			{
				if (Doctor_Code != "null")
				{
					SqlParameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = Doctor_Code });
				}
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@Doctor_Code", Value = null });
			}

			// As with HighPrice, @HighRate is always added with the incoming bool.
			if (HighRate)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighRate", Value = HighRate });
			}
			else if (!HighRate)
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighRate", Value = HighRate });
			}
			else
			{
				SqlParameters.Add(new SqlParameter() { ParameterName = "@HighRate", Value = null });

			}

			var DoctorsByRate = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_Doctor_ByRate]", SqlParameters.ToArray());
			return Ok(DoctorsByRate);

		}


		/// <summary>
		/// Treats a user as a doctor when the user-applications procedure returns at least one row
		/// for the id. An id of 0 is refused before any query, and a not-found user also gets a 500
		/// rather than a 404.
		/// </summary>
		[HttpGet]
		[Route("CheckIsDoctor")]
		public IHttpActionResult CheckIsDoctor(long UserID)
		{
			try
			{
				if (UserID == 0)
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " عفوا .. كود الطبيب خاطئ", this);
				}

				List<SqlParameter> SqlParameter = new List<SqlParameter>();
				// Queries through sdal, the connection used here for user and security procedures.
				var result = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserApplications]", new SqlParameter[]{
						new SqlParameter(){ParameterName="@usr_ID",Value=UserID}}
				);

				if (result.Rows.Count > 0)
				{
					return Ok(result);
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "هذا المستخدم ليس طبيب", this);
				}
			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		/// <summary>
		/// Login takes the user name and password as query-string arguments of a GET request.
		/// </summary>
		[HttpGet]
		[Route("DoctorLogin")]
		public IHttpActionResult DoctorLogin(string UserName, string Password)
		{
			try
			{
				Int64 UserId = 0;
				string salt = "";
				// The first lookup supplies only the user id and stored salt. An unknown name
				// stops here with a 500.
				var UserData = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserDataByUserName]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@UserName", Value = UserName }}
				);
				if (UserData != null && UserData.Rows.Count > 0)
				{
					UserId = Convert.ToInt64(UserData.Rows[0]["Usr_ID"]);
					salt = UserData.Rows[0]["Usr_Salt"].ToString();

				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, " عفوا .. هذا المستخدم ليس طبيب", this);
				}
				// Runs the same procedure again to get the row whose name and stored hash are
				// compared below.
				var Result = sdal.ExecuteQueryStoredProcedure("[SEC].[USP_GetUserDataByUserName]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@UserName", Value = UserName }}
				);
				if (Result.Rows.Count > 0)
				{
					// The stored salt text is converted to UTF-8 bytes and combined with the
					// supplied password and user name, using "MD5" as the algorithm name. The
					// result is a string compared directly with Usr_Password.
					byte[] ByteSaltt = Encoding.UTF8.GetBytes(salt);
					var computedHashedNewPassword = SecurityHash.ComputeHash(Password, UserName, "MD5", ByteSaltt);

					// Both checks are ordinal string comparisons, so the user name must match the
					// stored value exactly, including letter case.
					if (Result.Rows[0]["Usr_User_Name"].ToString() != UserName || Result.Rows[0]["Usr_Password"].ToString() != computedHashedNewPassword)
					{
						return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "تاكد من اسم المستخدم او كلمة المرور", this);
					}
					else
					{
						// Doctor details are looked up by the user id from the first query,
						// through dal rather than sdal.
						var DoctorData = dal.ExecuteQueryStoredProcedure("[Mob].[USP_GetDoctorDetailsByUser]", new SqlParameter[]{
					   new SqlParameter() { ParameterName = "@Fk_User_ID", Value = UserId }});

						// Drops the hash and salt columns before serialising, so they never reach
						// the client. Both columns must exist, or Remove throws and the catch
						// answers with a 500.
						Result.Columns.Remove("Usr_Password");
						Result.Columns.Remove("Usr_Salt");
						return Json(new { DoctorLoginData = Result, DoctorData });
					}
				}
				else
				{
					// Reached only if the second lookup finds no rows after the first one did, and
					// it then returns an empty table with 200.
					return Ok(Result);
				}
			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "عفوا .. تاكد من البيانات السابق ادخالها ", this);
			}
		}

		[HttpGet]
		[Route("GetPatientWaitingList")]
		public IHttpActionResult GetPatientWaitingList(string DoctorCode, long Fk_Org_ID, long Fk_Branch_ID)
		{
			try
			{
				// The window runs from exactly 24 hours before now up to now, both taken from the
				// server clock.
				DateTime dateNow = DateTime.Now;
				DateTime dateYesterday = DateTime.Now.AddDays(-1);

                // The search criterion is fixed at 1 and closed visits are excluded with Is_Closed
                // 0.
                var result = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetPatientWaitingList1_DoctorDeskTop]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@DoctorCode", Value = DoctorCode },
					  new SqlParameter() { ParameterName = "@dateYesterday", Value = dateYesterday },
					  new SqlParameter() { ParameterName = "@dateNow", Value = dateNow },
					  new SqlParameter() { ParameterName = "@Fk_Org_ID", Value = Fk_Org_ID },
					  new SqlParameter() { ParameterName = "@Fk_Branch_ID", Value = Fk_Branch_ID },
					  new SqlParameter() { ParameterName = "@SearchCriteria", Value = 1 },
					  new SqlParameter() { ParameterName = "@Is_Closed", Value = 0 }});


                List<IDictionary<string, string>> PatientAppoInfo = new List<IDictionary<string, string>>();

				if (result.Rows.Count > 0)
				{
					return Json(new { DoctorWaitingList = result});
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد قائمة انتظار مرضى متاحة للطبيب", this);
				}

			}
			catch (Exception ex)
			{
				// Unlike most endpoints here, this returns the raw exception message in the 500
				// body.
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
			}
		}

		[HttpGet]
		[Route("GetAllPatientVisits")]
		public IHttpActionResult GetAllPatientVisits(string Patient_Code, long Fk_Branch_ID, long Fk_Org_ID, string Date = null, decimal? Diag_Header_Code = null, string DoctorCode = null, bool? PAT_FILE_CLOSED = null)
		{
			try
			{

				// Date, header code, doctor and closed-file filters are optional. When they are
				// null they are not sent, so the procedure's defaults decide the filtering.
				var result = dal.ExecuteQueryStoredProcedure("[Mob].[spGetPatient_All_Visit_Date]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@Patient_Code ", Value = Patient_Code },
					  new SqlParameter() { ParameterName = "@Fk_Branch_ID", Value = Fk_Branch_ID },
					  new SqlParameter() { ParameterName = "@org_ID", Value = Fk_Org_ID },
					  new SqlParameter() { ParameterName = "@VisitDate", Value = Date },
					  new SqlParameter() { ParameterName = "@DoctorCode", Value = DoctorCode },
					  new SqlParameter() { ParameterName = "@Diag_Header_Code", Value = Diag_Header_Code },
					  new SqlParameter() { ParameterName = "@PAT_FILE_CLOSED", Value = PAT_FILE_CLOSED } });

				if (result.Rows.Count > 0)
				{
                    return Json(new { PatientAllVisit = result});
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد زيارات للمريض ", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetPatientBalanceForDoctor")]
		public IHttpActionResult GetPatientBalanceForDoctor(string PatientCode, long Fk_Branch_ID, string DateTo)
		{
			try
			{

				// Runs a scalar database function through a SELECT, passing a literal null as its
				// fourth argument. DateTo is parsed with Convert.ToDateTime under the server
				// culture, and unparseable text throws, which the catch turns into a 500.
				var result = dal.ExecuteQueryFunction("select [Plus].[Ufn_Get_PatientBalance_ForDoctor](@PatientCode,@Fk_Branch_ID,@Date_To,null)", 
					new SqlParameter[]{
						new SqlParameter() { ParameterName = "@PatientCode", Value = PatientCode },
						new SqlParameter() { ParameterName = "@Fk_Branch_ID", Value = Fk_Branch_ID },
						new SqlParameter() { ParameterName = "@Date_To", Value = Convert.ToDateTime(DateTo) } });
				// No empty check: whatever the function returns is sent with 200.
				return Json(new { PatientBalance = result });
			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetPatientAccountStatementReport")]
		public IHttpActionResult GetPatientAccountStatementReport(string Patient_Code, long Fk_Branch_ID, long Fk_Org_ID, string FromDate, string ToDate, string DoctorCode, bool AddTreatmentPlan, string ClinicDept_Code = null)
		{
			try
			{

				// Dates go to the procedure as the raw strings received, so any parsing is done by
				// the database. ClinicDept_Code is optional and is not sent when null.
				var result = dal.ExecuteQueryStoredProcedure("[dbo].[SpRPTPatientAccountStatementReportForBradazo_Head]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@Patient_Code ", Value = Patient_Code },
					  new SqlParameter() { ParameterName = "@FromDate", Value = FromDate },
					  new SqlParameter() { ParameterName = "@ToDate", Value = ToDate },
					  new SqlParameter() { ParameterName = "@Fk_Branch_Id", Value = Fk_Branch_ID },
					  new SqlParameter() { ParameterName = "@Doctor_Code", Value = DoctorCode },
					  new SqlParameter() { ParameterName = "@ClinicDept_Code", Value = ClinicDept_Code },
					  new SqlParameter() { ParameterName = "@Org_ID", Value = Fk_Org_ID },
					  new SqlParameter() { ParameterName = "@AddTreatmentPlan", Value = AddTreatmentPlan },});

				if (result.Rows.Count > 0)
				{
                    return Json(new { PatientAccountStatement = result});
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا يوجد كشف حساب خاص بالمريض", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetDoctorAvailbleWorkDays")]
		public IHttpActionResult GetDoctorAvailbleWorkDays(string DoctorCode, DateTime? FromDate, DateTime? ToDate)
		{
			try
			{

				// Nullable FromDate and ToDate are passed through as given, and a null one is not
				// sent.
				var result = dal.ExecuteQueryStoredProcedure("[API].[GetDoctorAvailbleWorkDays]" , new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@doctor_code", Value = DoctorCode },
					  new SqlParameter() { ParameterName = "@sdate", Value = FromDate },
					  new SqlParameter() { ParameterName = "@edate", Value = ToDate }});

				if (result.Rows.Count > 0)
				{
					return Json(new { DoctorAvailbleWorkDays = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetPatientMedicine")]
		public IHttpActionResult GetPatientMedicine(long BranchID, decimal DiagHeaderCode)
		{
			try
			{

				// Lists pharmacy detail rows for one diagnosis header in a branch. An empty list
				// is answered with a 500.
				var result = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetGetTrnPharmacy_Detail]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@BranchID ", Value = BranchID },
					  new SqlParameter() { ParameterName = "@DiagHeaderCode ", Value = DiagHeaderCode }});

				if (result.Rows.Count > 0)
				{

					return Json(new { PatientMedicine = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}
		/// <summary>
		/// Performs a write over GET, storing the evaluation value against an appointment id.
		/// </summary>
		[HttpGet]
		[Route("AddPatientEval")]
		public IHttpActionResult AddPatientEval(long Appo_ID, int PatientAppo_Eval)
		{
			try
			{
				// The affected-row count is ignored, so the success message is returned even if no
				// appointment matched.
				int result = dal.ExecuteNonQueryStoredProcedure("[Mob].[Usp_PatientAppo_Eval_update]", new SqlParameter[]{
					  new SqlParameter("@PatientAppo_Eval", PatientAppo_Eval),
					  new SqlParameter("@Appo_ID", Appo_ID)});

				return Ok("تم الحفظ بنجاح");
			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند حفظ البيانات", this);
			}
		}
		[HttpGet]
		[Route("GetPatientDiagnosis")]
		 public IHttpActionResult GetPatientDiagnosis(string PatientCode,string DoctorCode,long BranchID ,DateTime EntryDate,string Diag_HD_Code ,string VisitType ,long fkCompanyId,long Fk_Org_ID)
		{
			try
			{

				// Converts the date to day/month/year text before sending. For example, the fifth
				// day of the third month becomes "05/03/" followed by the year. In a .NET custom
				// format, "/" is replaced by the current culture's date separator.
				string FormattedEntryDate = EntryDate.ToString("dd/MM/yyyy");

				// Fk_Org_ID is accepted but not passed, and @File_Type is always null.
				var result = dal.ExecuteQueryStoredProcedure("[Plus].[spGetTrnDiagnosis_Header]", new SqlParameter[]{
					  new SqlParameter("@Patient_Code", PatientCode),
					  new SqlParameter("@DoctorCode", DoctorCode),
					  new SqlParameter("@Entry_Date", FormattedEntryDate),
					  new SqlParameter("@Fk_Branch_ID", BranchID),
					  new SqlParameter("@Diag_HD_Code", Diag_HD_Code),
					  new SqlParameter("@fk_Company_ID", fkCompanyId),
					  new SqlParameter("@Visit_Type", VisitType),
					  new SqlParameter("@File_Type", null)});

				if (result.Rows.Count > 0)
				{
					return Json(new { PatientDiagnosis = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetPatientEmergency")]
		public IHttpActionResult GetPatientEmergency(string BranchID, decimal DiagHeaderCode, long FkCompanyId)
		{
			try
			{

				// BranchID arrives as a string and is sent as-is for the procedure to convert.
				var result = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetTrnEmergency_Detail1]", new SqlParameter[]{
					  new SqlParameter() { ParameterName = "@Fk_Branch_ID ", Value = BranchID },
					  new SqlParameter() { ParameterName = "@Diag_HD_Code ", Value = DiagHeaderCode },
					  new SqlParameter() { ParameterName = "@Fk_Company_ID ", Value = FkCompanyId }});

				if (result.Rows.Count > 0)
				{

					return Json(new { PatientEmergency = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}

		[HttpGet]
		[Route("GetRadiologyInfo")]
		public IHttpActionResult GetRadiologyInfo(string patientCode)
		{
			try
			{

				// Filters only by patient code.
				var result = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetRadiologyInfo]" , new SqlParameter[]{
					  new SqlParameter("@Patient_Code", patientCode)});

				if (result.Rows.Count > 0)
				{
					return Json(new { RadiologyInfo = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}


		[HttpGet]
		[Route("GetPatientServiceDetails")]
		public IHttpActionResult GetPatientServiceDetails(string patientCode, string doctorCode, DateTime? EntryDate, long branchId, decimal Fk_Diag_HD_Code, string InsCompanyCode = null)
		{
			try
			{
				// EntryDate and InsCompanyCode are optional, and a null value is not sent.
				var result = dal.ExecuteQueryStoredProcedure("[Plus].[spGetTrnDiagnosis_Detail1]" , new SqlParameter[]{
					  new SqlParameter("@Patient_Code", patientCode),
					  new SqlParameter("@DoctorCode", doctorCode),
					  new SqlParameter("@Visit_Date", EntryDate),
					  new SqlParameter("@BranchID", branchId),
					  new SqlParameter("@InsCompany_Code", InsCompanyCode),
					  new SqlParameter("@Fk_Diag_HD_Code", Fk_Diag_HD_Code)});

				if (result.Rows.Count > 0)
				{

					return Json(new { PatientServiceDetails = result });
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception ex)
			{
				// Returns the raw exception message, as GetPatientWaitingList does.
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
			}
		}

		[HttpGet]
		[Route("GetTestAnalysis")]
		public IHttpActionResult GetTestAnalysis(string patientCode, long branchId, string VisitDate = null)
		{
			try
			{
				
				// VisitDate is an optional string passed straight through, so when it is omitted
				// the procedure's default date filtering applies.
				var result = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetTestAnalysisInfo]" ,new SqlParameter[] {
					  new SqlParameter("@Patient_Code", patientCode),
					  new SqlParameter("@Visit_Date", VisitDate),
					  new SqlParameter("@Fk_Branch_ID", branchId)});

				if (result.Rows.Count > 0)
				{
					return Json(new{TestAnalysisInfo = result});
				}
				else
				{
					return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "لا توجد بيانات متاحه", this);
				}

			}
			catch (Exception)
			{
				return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, "خطأ .. عند استدعاء البيانات", this);
			}
		}
	}
}
