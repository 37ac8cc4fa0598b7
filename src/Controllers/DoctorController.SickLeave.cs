/*
 * Exposes a POST endpoint that takes a sick-leave record as an untyped JSON body, converts each
 * field to the type its argument slot needs, and passes them to the positional overload of
 * AddNewSickLeaveDoctor in the same partial class. That overload's result comes back as a string
 * inside an ApiResponse, and any exception during conversion or the call becomes a 500 response.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Results;

namespace MitaRen.Controllers
{
    public partial class DoctorController : ApiController
    {
        [HttpPost]
        [Route("AddNewSickLeaveDoctor")]
        public IHttpActionResult AddNewSickLeaveDoctor([FromBody] dynamic model)
        {
            // A conversion failure, such as a non-numeric FK_BranchID, throws inside this block
            // and is caught below.
            try
            {
                // Fields are bound by position, so the argument order must match the overload's
                // parameter list. When an optional field is absent, text fields become
                // string.Empty, SickLeaveStatus becomes 0, and the nullable numeric fields become
                // null. The entry slot gets DateTime.Today, the server's local date at midnight,
                // and the two slots after it are always null.
                var result = AddNewSickLeaveDoctor(
                    model.PatientCode?.Value,
                    Convert.ToString(model.EntryDate?.Value),
                    model.DoctorCode?.Value,
                    Convert.ToInt64(model.FK_BranchID?.Value),
                    Convert.ToString(model.DateHijri?.Value),
                    model.SickLeaveDaysNumber != null ? Convert.ToInt32(model.SickLeaveDaysNumber.Value) : null,
                    Convert.ToString(model.EndDateHijri?.Value),
                    model.SickLeaveStatus != null ? Convert.ToInt32(model.SickLeaveStatus.Value) : 0,
                    model.BranchName != null ? Convert.ToString(model.BranchName.Value) : string.Empty,
                    model.Usr_User_Name != null ? Convert.ToString(model.Usr_User_Name.Value) : string.Empty,
                    model.StartGeoDate != null ? Convert.ToString(model.StartGeoDate.Value) : string.Empty,
                    model.EndGeoDate != null ? Convert.ToString(model.EndGeoDate.Value) : string.Empty,
                    DateTime.Today,
                    null,
                    null,
                    Convert.ToInt64(model.Usr_ID?.Value),
                    Convert.ToDecimal(model.Fk_Pat_ID?.Value),
                    model.FollowerPerson != null ? Convert.ToString(model.FollowerPerson.Value) : string.Empty,
                    model.SickLeaveType != null ? Convert.ToInt32(model.SickLeaveType.Value) : null,
                    model.IsCompanionCitizen != null ? Convert.ToInt32(model.IsCompanionCitizen.Value) : null,
                    model.IdIqamaNumber != null ? Convert.ToString(model.IdIqamaNumber.Value) : string.Empty,
                    model.DateOfBirthHijri != null ? Convert.ToString(model.DateOfBirthHijri.Value) : string.Empty,
                    model.IqamaExpiryDateHijri != null ? Convert.ToString(model.IqamaExpiryDateHijri.Value) : string.Empty,
                    model.MobileNumber != null ? Convert.ToString(model.MobileNumber.Value) : string.Empty,
                    model.EmployeerAr != null ? Convert.ToString(model.EmployeerAr.Value) : string.Empty,
                    model.EmployeerEn != null ? Convert.ToString(model.EmployeerEn.Value) : string.Empty,
                    model.JobAr != null ? Convert.ToString(model.JobAr.Value) : string.Empty,
                    model.JobEn != null ? Convert.ToString(model.JobEn.Value) : string.Empty,
                    model.RelationShip != null ? Convert.ToInt32(model.RelationShip.Value) : null);

                // The result goes through ToString, so the client receives text whatever its
                // runtime type.
                return Json(new ApiResponse<object>(result.ToString()));
            }
            catch (Exception ex)
            {
                // With status 500, the body is the exception message, formatted by content
                // negotiation rather than wrapped in an ApiResponse.
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, ex.Message, this);
            }
        }
    }
}
