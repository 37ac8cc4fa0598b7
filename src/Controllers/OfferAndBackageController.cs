/*
 * Serves HTTP GET endpoints that read offers, packages, services and clinics and write virtual
 * bookings. Each endpoint builds a SqlParameter list and runs one or more stored procedures
 * through the shared dal field. Most read endpoints return the resulting DataTable, either
 * directly through Ok or wrapped in an anonymous object through Json, so clients see two response
 * shapes. Optional filters are added only when a value is supplied, and paged endpoints derive an
 * offset from page number times page size. The booking endpoints chain two procedures, passing the
 * first one's output value into the second, and GetBackages also stores and pushes a notification
 * for each package and device pair.
 */
using FenteVia.DataModelsManager;
using Infrastructure;
using MitaRen.Infrastructure;
using MitaRen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Results;

namespace MitaRen.Controllers
{
    /// <summary>
    /// Every Route below is relative to this prefix, so GetOffers is reached at
    /// api/OfferAndBackage/GetOffers.
    /// </summary>
    [RoutePrefix("api/OfferAndBackage")]

    public class OfferAndBackageController : ApiController
    {
        /// <summary>
        /// Every action in this controller goes through this one data-access instance; by default
        /// Web API builds a new controller for each request, so each request also gets its own
        /// manager.
        /// </summary>
        private SqlDbManager dal = new SqlDbManager("conString");
        /// <summary>
        /// GetBackages overwrites this with each push-send result, so after its loops it holds only
        /// the last result; no action returns it.
        /// </summary>
        string NotificationResult = "";
        [Route("GetOffers")]
        [HttpGet]
        public IHttpActionResult GetOffers([FromUri] DateSearchViewModel model)
        {
            // A query string with none of the model's fields can bind to null, so an empty model
            // is used instead and the optional filters below are skipped.
            if (model == null)
            {
                model = new DateSearchViewModel();
            }
            List<SqlParameter> parameters = new List<SqlParameter>();

            // The status filter is always sent as true, whatever the caller supplies.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@Status",
                Value = true
            });
            // Each date bound is sent only when non-empty, so a caller can give one bound, both
            // bounds or neither; the values go through as the raw strings from the query.
            if (!String.IsNullOrEmpty(model.DateFrom))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@DateFrom",
                    Value = model.DateFrom
                });
            }
            if (!String.IsNullOrEmpty(model.DateTo))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@DateTo",
                    Value = model.DateTo
                });
            }
            DataTable OffersHeader = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Header]", parameters.ToArray());
            // The table is wrapped as the OffersHeader property of a JSON object, unlike the
            // sibling offer endpoints, which return the table bare through Ok.
            return Json(new
            {
                OffersHeader
            });
        }
        [Route("GetOffersByClinicCode")]
        [HttpGet]
        public IHttpActionResult GetOffersByClinicCode([FromUri] DoctorsSearchViewModel model)
        {
            if (model == null)
            {
                model = new DoctorsSearchViewModel();
            }

            List<SqlParameter> parameters = new List<SqlParameter>();

            // With no clinic code, the header procedure runs with no parameters at all, and the
            // result is whatever the procedure returns unfiltered.
            if (!String.IsNullOrEmpty(model.ClinicDept_Code))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@ClinicDept_Code",
                    Value = model.ClinicDept_Code
                });
            }


            DataTable OffersHeader = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Header]", parameters.ToArray());
            return Ok(OffersHeader);
        }
        [Route("GetOffersByBranch")]
        [HttpGet]
        public IHttpActionResult GetOffersByBranch([FromUri] DoctorsSearchViewModel model)
        {
            if (model == null)
            {
                model = new DoctorsSearchViewModel();
            }

            List<SqlParameter> parameters = new List<SqlParameter>();

            // The parameter is skipped only when Branch_ID's string form is empty, which is what a
            // null nullable value produces.
            if (!String.IsNullOrEmpty(model.Branch_ID.ToString()))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Fk_Branch_ID",
                    Value = model.Branch_ID
                });
            }
            // DateFrom and DateTo are both today's date, so only offers in effect today are asked
            // for; ToShortDateString formats by the server's current culture, so the string's
            // layout depends on that setting.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@DateFrom",
                Value = DateTime.Now.ToShortDateString()
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@DateTo",
                Value = DateTime.Now.ToShortDateString()
            });


            DataTable OffersHeader = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Header]", parameters.ToArray());
            return Ok(OffersHeader);
        }
        [Route("GetOffersByORG")]
        [HttpGet]
        public IHttpActionResult GetOffersByORG([FromUri] DoctorsSearchViewModel model)
        {
            // A database or conversion failure inside the try is answered with status 500 and the
            // exception's message as the body.
            try
            {
                if (model == null)
                {
                    model = new DoctorsSearchViewModel();
                }

                List<SqlParameter> parameters = new List<SqlParameter>();

                if (!String.IsNullOrEmpty(model.Branch_ID.ToString()))
                {
                    parameters.Add(new SqlParameter
                    {
                        ParameterName = "@DateFrom",
                        Value = DateTime.Now.ToShortDateString()
                    });
                }
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@DateTo",
                    Value = DateTime.Now.ToShortDateString()
                });
                // Org_ID is always sent; a null value goes to the procedure with no value
                // supplied.
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Org_ID",
                    Value = model.Org_ID
                });

                // This reads from the Plus schema rather than the Mob schema used by the other
                // offer-header endpoints.
                DataTable OffersHeader = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetServiceOffers_Header]", parameters.ToArray());
                return Ok(OffersHeader);
            }
            catch (Exception x)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message, this);
            }

        }

        /// <summary>
        /// The route name differs from the method name, so clients call
        /// GetCurrentOffersForAllBranches.
        /// </summary>
        [Route("GetCurrentOffersForAllBranches")]
        [HttpGet]
        public IHttpActionResult GetCurrentOffers()
        {
            List<SqlParameter> parameters = new List<SqlParameter>();

            // A SqlParameter whose Value is null (not DBNull.Value) is sent with no value, so the
            // procedure's own default for the branch applies, which here means no single branch is
            // picked.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@Fk_Branch_ID",
                Value = null
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@DateFrom",
                Value = DateTime.Now.ToShortDateString()
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@DateTo",
                Value = DateTime.Now.ToShortDateString()
            });


            DataTable OffersHeader = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Header]", parameters.ToArray());
            return Ok(OffersHeader);

        }
        [Route("GetPatientPackages")]
        [HttpGet]
        public IHttpActionResult GetPatientPackages([FromUri] Backage model)
        {
            if (model == null)
            {
                model = new Backage();
            }
            // A missing patient code is rejected with 409 Conflict and a fixed Arabic message
            // before any database call.
            if (model.PatientCode.IsNullOrEmptyOrUndefined())
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. كود المستخدم خاطئ", this);
            }
            List<SqlParameter> parameters = new List<SqlParameter>();

            parameters.Add(new SqlParameter
            {
                ParameterName = "@PatientID",
                Value = model.PatientCode
            });
            // Paging is zero-based: CurrentPage 2 with PageSize 10 gives OffSet 20 and Fetch 10,
            // so rows 21 to 30 come back, and CurrentPage 0 starts at the first row.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@OffSet",
                Value = model.CurrentPage * model.PageSize
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@Fetch",
                Value = model.PageSize
            });
            var dt = dal.ExecuteQueryStoredProcedure("[Mob].[usp_GetTrnPatientPackage_ByPatient]", parameters.ToArray());
            return Ok(dt);
        }

        [Route("GetPatientPackageDetails/{PatientPackage_ID}")]
        [HttpGet]
        public IHttpActionResult GetPatientPackageDetails(string PatientPackage_ID)
        {
            // The route segment goes through as a string, with no parsing or validation here.
            DataTable packageDetails = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetUsedPatientPackage_Services]",

              new SqlParameter
              {
                  ParameterName = "@PatientPackage_ID ",
                  Value = PatientPackage_ID
              });
            return Ok(packageDetails);
        }

        [Route("GetServiceByServiceType")]
        [HttpGet]
        public IHttpActionResult GetServiceByServiceType(long BranchId, string ClinicDeptCode)
        {

            // BranchId is a non-nullable long, so the request must carry it in the query string
            // for this action to bind.
            DataTable services = dal.ExecuteQueryStoredProcedure("[Plus].[USP_GetServiceByServiceType]",

             new SqlParameter
             {
                 ParameterName = "@Fk_Branch_Id",
                 Value = BranchId
             },
              new SqlParameter
              {
                  ParameterName = "@ClinicDeptCode",
                  Value = ClinicDeptCode
              });
            // The table is returned as the result property of a JSON object.
            return Json(new
            {
                result = services
            });

        }
        [Route("GetClinicsListByBranch")]
        [HttpGet]
        public IHttpActionResult GetClinicsListByBranch(long? BranchId, string ClinicDeptCode, long? CompanyID)
        {

            // All three filters are optional; a missing branch or company id stays null and is
            // sent to the procedure with no value.
            DataTable services = dal.ExecuteQueryStoredProcedure("[Plus].[USP_GetClinicsListByBranch]",

             new SqlParameter
             {
                 ParameterName = "@FK_Branch_ID",
                 Value = BranchId
             },
              new SqlParameter
              {
                  ParameterName = "@ClinicDept_Code",
                  Value = ClinicDeptCode
              },
              new SqlParameter
              {
                  ParameterName = "@Fk_Company_ID",
                  Value = CompanyID
              });



            return Json(new
            {
                result = services
            });

        }

        [Route("VirtualBooking_insert")]
        [HttpGet]
        public IHttpActionResult Insert(long PatientID, string PatientCode, DateTime Booking_Date, TimeSpan BookingTile, string BookingNotes,
            long BranchID, long OrgID, decimal lat, decimal Long, string ServiceCode)
        {
            try
            {

                List<SqlParameter> parameters = new List<SqlParameter>();
                // The booking procedure reports the new booking's id through this Int output
                // parameter, and the second procedure needs that id.
                SqlParameter outparam = new SqlParameter("@RST", SqlDbType.Int) { Direction = ParameterDirection.Output };

                // ServiceCode is not part of the booking row; it is linked in the second call.
                parameters.Add(new SqlParameter("@FK_PatientID", PatientID));
                parameters.Add(new SqlParameter("@Patient_Code", PatientCode));
                parameters.Add(new SqlParameter("@Booking_Date", Booking_Date));
                parameters.Add(new SqlParameter("@Booking_tile", BookingTile));
                parameters.Add(new SqlParameter("@Booking_Notes", BookingNotes));
                parameters.Add(new SqlParameter("@FK_Branch_ID", BranchID));
                parameters.Add(new SqlParameter("@FK_Org_ID", OrgID));
                parameters.Add(new SqlParameter("@lat", lat));
                parameters.Add(new SqlParameter("@long", Long));
                parameters.Add(outparam);

                // The service link is inserted only when this call returns a count above zero;
                // otherwise the action falls through to the Conflict response.
                int res = dal.ExecuteNonQueryStoredProcedure("[Mob].[usp_VirtualBooking_insert]", parameters.ToArray());
                if (res > 0)
                {
                    List<SqlParameter> parameters2 = new List<SqlParameter>();
                    // The output value is converted through its string form; if the procedure
                    // leaves it as DBNull the string is empty, Convert.ToInt64 throws a
                    // FormatException, and the catch turns that into a 500.
                    parameters2.Add(new SqlParameter("@FK_Booking_ID", Convert.ToInt64(outparam.Value.ToString())));
                    parameters2.Add(new SqlParameter("@FK_Service_Code", ServiceCode));

                    // The request counts as saved only when both procedures report a positive
                    // count.
                    int res2 = dal.ExecuteNonQueryStoredProcedure("[Mob].[usp_VirtualBooking_Service_insert]", parameters2.ToArray());
                    if (res2 > 0)
                    {
                        return Json(new
                        {
                            msg = "Saved OK"
                        });
                    }
                }
                // Reached whenever either insert reports zero or fewer rows, answering 409 with a
                // fixed Arabic message.
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. لم يتم الحذف برجاء التاكد من صحة البيانات المدخلة", this);

            }
            catch (Exception x)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message, this);
            }
        }

        /// <summary>
        /// Runs the same two-step booking as Insert, then sends a confirmation mail.
        /// </summary>
        [Route("VirtualBooking_insertGalbeVex")]
        [HttpGet]
        public IHttpActionResult InsertSmart(long PatientID, string PatientCode, DateTime Booking_Date, TimeSpan BookingTile, string BookingNotes,
            long BranchID, long OrgID, decimal lat, decimal Long, string ServiceCode, string email, string serviceName, string patientName, string date, string phone)
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                SqlParameter outparam = new SqlParameter("@RST", SqlDbType.Int) { Direction = ParameterDirection.Output };

                parameters.Add(new SqlParameter("@FK_PatientID", PatientID));
                parameters.Add(new SqlParameter("@Patient_Code", PatientCode));
                parameters.Add(new SqlParameter("@Booking_Date", Booking_Date));
                parameters.Add(new SqlParameter("@Booking_tile", BookingTile));
                parameters.Add(new SqlParameter("@Booking_Notes", BookingNotes));
                parameters.Add(new SqlParameter("@FK_Branch_ID", BranchID));
                parameters.Add(new SqlParameter("@FK_Org_ID", OrgID));
                parameters.Add(new SqlParameter("@lat", lat));
                parameters.Add(new SqlParameter("@long", Long));
                parameters.Add(outparam);

                int res = dal.ExecuteNonQueryStoredProcedure("[Mob].[usp_VirtualBooking_insert]", parameters.ToArray());
                if (res > 0)
                {
                    List<SqlParameter> parameters2 = new List<SqlParameter>();
                    parameters2.Add(new SqlParameter("@FK_Booking_ID", Convert.ToInt64(outparam.Value.ToString())));
                    parameters2.Add(new SqlParameter("@FK_Service_Code", ServiceCode));

                    int res2 = dal.ExecuteNonQueryStoredProcedure("[Mob].[usp_VirtualBooking_Service_insert]", parameters2.ToArray());
                    if (res2 > 0)
                    {
                        // The mail goes out only after both inserts succeed, and before the
                        // response is built; if the mail call throws, the catch answers 500 even
                        // though the booking rows were already written.
                        CustomMailMessage.SendAfterResesrve(email, serviceName, patientName, Booking_Date, BookingTile, date, phone);
                        return Json(new
                        {
                            msg = "Saved OK"
                        });
                    }
                }
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. لم يتم الحذف برجاء التاكد من صحة البيانات المدخلة", this);

            }
            catch (Exception x)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.InternalServerError, x.Message, this);
            }
        }
        [Route("GetCashListServices")]
        [HttpGet]
        public string GetCashListServices(string ClinicCode, long OrgId, bool? AllServices = false)
        {
            // The procedure's output comes back as a JSON string and is returned as the action's
            // raw string result, not as an IHttpActionResult.
            return dal.GetStoredProcedureResultToJson("[dbo].[usp_MstService_Select]",
                new SqlParameter("@ClinicDept_Code", ClinicCode),
                new SqlParameter("@Service_Code", null),
                new SqlParameter("@ServiceName", null),
                new SqlParameter("@Org_ID", OrgId),
                new SqlParameter("@AllServices", AllServices)
            );

        }

        [Route("GetOfferById/{offerId}")]
        [HttpGet]
        public IHttpActionResult GetOfferById(long offerId)
        {
            // offerId is bound from the route segment as a long, so a non-numeric segment does not
            // match this action.
            DataTable OffersDetails = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetServiceOffers_Details]",
                new SqlParameter
                {
                    ParameterName = "@OffersID",
                    Value = offerId
                });
            return Ok(OffersDetails);
        }


        [HttpGet]
        [Route("GetBackages")]
        public IHttpActionResult GetBackages([FromUri] DateSearchViewModel model)
        {
            if (model == null)
            {
                model = new DateSearchViewModel();
            }
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Runs the same paged, date-filtered package query as GetBackagesMobile, then notifies
            // the organisation's devices about the returned packages.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@package_status",
                Value = true
            });
            // Same zero-based paging as GetPatientPackages: OffSet is CurrentPage times PageSize.
            parameters.Add(new SqlParameter
            {
                ParameterName = "@OffSet",
                Value = model.CurrentPage * model.PageSize
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@Fetch",
                Value = model.PageSize
            });
            if (!String.IsNullOrEmpty(model.DateFrom))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@FromDate",
                    Value = model.DateFrom
                });
            }
            if (!String.IsNullOrEmpty(model.DateTo))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@ToDate",
                    Value = model.DateTo
                });
            }
            // Org_ID is always sent; when absent it goes with a null Value, so the procedure
            // receives no value for it.
            if (model.Org_ID.HasValue)
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Org_ID",
                    Value = model.Org_ID
                });
            }
            else
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Org_ID",
                    Value = null
                });
            }

            DataTable packages = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPackage_select]", parameters.ToArray());


            // A separate list is used for the device lookup, which takes only the organisation
            // key.
            List<SqlParameter> parameters1 = new List<SqlParameter>();

            if (model.Org_ID.HasValue)
            {
                parameters1.Add(new SqlParameter
                {
                    ParameterName = "@FK_Org_ID",
                    Value = model.Org_ID
                });
            }
            else
            {
                parameters1.Add(new SqlParameter
                {
                    ParameterName = "@FK_Org_ID",
                    Value = null
                });
            }
            // When this lookup returns no rows, the packages are returned without storing or
            // sending any notification.
            DataTable DeviceId = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_GetPatientsDeviceID_ByOrgID]", parameters1.ToArray());
            if (DeviceId != null && DeviceId.Rows.Count > 0)
            {
                // The loops run once for every package and device pair: 3 packages and 4 devices
                // give 12 stored notifications and 12 pushes, and no packages give none.
                for (int i = 0; i < packages.Rows.Count; i++)
                for (int j = 0; j < DeviceId.Rows.Count; j++)
                {
                    MobileNotifications MobileNotifications = new MobileNotifications();
                    MobileNotifications.DeviceID = DeviceId.Rows[j]["DeviceID"].ToString();
                    // Title and body are the same for every pair and are built from the raw date
                    // strings; only the push payload below changes with the package.
                    MobileNotifications.Body = model.DateTo + "     الى الفترة  " + model.DateFrom + " فى الفترة من  تم اضافة الباقات ";
                    MobileNotifications.Title = "باقات جديدة";
                    // Reassigning parameters does not affect the package query, because ToArray
                    // already copied the earlier list for that call.
                    parameters = new List<SqlParameter>();
                    parameters.Add(new SqlParameter
                    {
                        ParameterName = "@Title",
                        Value = MobileNotifications.Title
                    });
                    parameters.Add(new SqlParameter
                    {
                        ParameterName = "@Body",
                        Value = MobileNotifications.Body
                    });
                    parameters.Add(new SqlParameter
                    {
                        ParameterName = "@DeviceID",
                        Value = MobileNotifications.DeviceID
                    });
                    // The notification row is stored before the push is sent, so a stored row
                    // exists even when the push that follows fails.
                    dal.ExecuteNonQueryStoredProcedure("[Mob].[USP_MobileNotifications_Insert]", parameters.ToArray());
                    // The payload carries the package's ID column, the request's date bounds and
                    // Type 2.
                    NotificationResult = Shared.SendPushNotification(MobileNotifications.Title, MobileNotifications.Body, MobileNotifications.DeviceID, new
                    {
                        PackageID = packages.Rows[i]["ID"],
                        DateFrom = model.DateFrom,
                        DateTo = model.DateTo,
                        Type = 2

                    });
                }
            }

            return Ok(packages);
        }
        [HttpGet]
        [Route("GetBackagesMobile")]
        public IHttpActionResult GetBackagesMobile([FromUri] DateSearchViewModel model)
        {
            if (model == null)
            {
                model = new DateSearchViewModel();
            }
            // Runs the same package query as GetBackages, adds an optional branch filter, and
            // sends no notifications.
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter
            {
                ParameterName = "@package_status",
                Value = true
            });

            parameters.Add(new SqlParameter
            {
                ParameterName = "@OffSet",
                Value = model.CurrentPage * model.PageSize
            });
            parameters.Add(new SqlParameter
            {
                ParameterName = "@Fetch",
                Value = model.PageSize
            });
            if (!String.IsNullOrEmpty(model.DateFrom))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@FromDate",
                    Value = model.DateFrom
                });
            }
            if (!String.IsNullOrEmpty(model.DateTo))
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@ToDate",
                    Value = model.DateTo
                });
            }
            // The branch filter is added only when Branch_ID has a value; otherwise the parameter
            // is omitted entirely, unlike Org_ID, which is always sent.
            if (model.Branch_ID.HasValue)
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Fk_Branch_Id",
                    Value = model.Branch_ID
                });
            }
            if (model.Org_ID.HasValue)
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Org_ID",
                    Value = model.Org_ID
                });
            }
            else
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@Org_ID",
                    Value = null
                });
            }

            DataTable packages = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_MstPackage_select]", parameters.ToArray());

            return Ok(packages);
        }
        [Route("GetBackageDetail/{backageId}")]
        [HttpGet]
        public IHttpActionResult GetBackageDetail(string backageId)
        {
            // The route segment is passed as a string to the package-details procedure.
            DataTable packageDetails = dal.ExecuteQueryStoredProcedure("[Mob].[Usp_PacageDetails_select_ByCode]",
                new SqlParameter
                {
                    ParameterName = "@package_Id",
                    Value = backageId
                });
            return Ok(packageDetails);
        }
    }

    /// <summary>
    /// Holds only settable properties and has no behaviour; nothing in this controller creates or
    /// reads it.
    /// </summary>
    public class Configuration
    {
        public int Con_ID { get; set; }
        public string Con_Name { get; set; }
        public string Con_Value { get; set; }
        public string Con_Value_Old { get; set; }
        public bool Con_Status { get; set; }
        public long Fk_Branch_ID { get; set; }
        public long Fk_Org_ID { get; set; }
        public int Fk_Cat_ID { get; set; }
    }
}
