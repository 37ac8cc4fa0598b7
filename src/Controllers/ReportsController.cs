/*
 * Serves a Web API controller that turns clinic data into PDF reports and moves patient and doctor
 * files between the web server, an FTP server and the caller. Report actions fill typed datasets
 * through table adapters, or call stored procedures through the shared dal field. They load an
 * optional per-branch or per-language .repx layout over a report class, export the result into the
 * MobileReports folder, and return its physical path and a URL built by GetBaseUrl. Lab result
 * printing goes through Report_LabResultPrintFunction, which can merge the pages of several inner
 * reports into one. Upload actions save the posted file under a GUID name and copy it to an FTP
 * host whose address and credentials come from fixed rows of a configuration procedure; download
 * actions refill a local cache from that host when a file is absent. IsInsideFolder,
 * IsInAppFolders and IsImageOrPdf guard several of these entry points.
 */
using FenteVia.DataModelsManager;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Results;


namespace MitaRen.Controllers
{
    /// <summary>
    /// Actions marked with [Route] resolve under api/Reports. Actions without a Route attribute,
    /// such as Generate, Display or ExportLabResult, are not attribute-routed and are reached only
    /// through the application's convention-based routes.
    /// </summary>
    [RoutePrefix("api/Reports")]
    public class ReportsController : ApiController
    {
        /// <summary>
        /// Every configuration lookup and stored-procedure call in this controller goes through
        /// this one instance, created from the connection setting name passed here; each new
        /// controller instance builds its own.
        /// </summary>
        private SqlDbManager dal = new SqlDbManager("conString");

        /// <summary>
        /// Streams one file from MobileReports as a download. The _Path argument is ignored and
        /// rebuilt from FileName, and a name such as ..\Web.config that resolves outside
        /// MobileReports gets 404. A missing file inside the folder makes the FileStream
        /// constructor throw instead of returning 404.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage Test(string _Path, string FileName)
        {
            _Path = HttpContext.Current.Server.MapPath("~/MobileReports/" + FileName);
            if (!IsInsideFolder(_Path, HttpContext.Current.Server.MapPath("~/MobileReports/")))
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }
            var result = new HttpResponseMessage(HttpStatusCode.OK);
            // The stream stays open after the method returns; StreamContent reads it while the
            // response is sent and disposes it together with the content.
            var stream = new FileStream(_Path, FileMode.Open);
            result.Content = new StreamContent(stream);
            result.Content.Headers.ContentDisposition =
                new ContentDispositionHeaderValue("attachment");
            result.Content.Headers.ContentDisposition.FileName = Path.GetFileName(_Path);
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            result.Content.Headers.ContentLength = stream.Length;
            return result;
        }

        /// <summary>
        /// Always returns the fixed file LabResultAR.pdf from the site root, whatever FileName
        /// says. FileName only sets the download name offered to the browser, lowercased, so
        /// "Report.PDF" is offered as "report.pdf". A null FileName throws on ToLower.
        /// </summary>
        public HttpResponseMessage Generate(string FileName)
        {
            // Get physical path to file
            string PhysicalLocationOnServer = HostingEnvironment.MapPath("~/LabResultAR.pdf");
            string Filename = FileName;
            Filename = Filename.ToLower();

            // Get file data into Bytes
            var DataInBytes = File.ReadAllBytes(PhysicalLocationOnServer);

            // Get Stream which can directly read by HttpResponse
            MemoryStream DataStream = new MemoryStream(DataInBytes);

            // Set response content with stream data and set file name which should display in browser download pop up
            var httpResponseMessage = Request.CreateResponse(HttpStatusCode.OK);
            httpResponseMessage.Content = new StreamContent(DataStream);
            httpResponseMessage.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            httpResponseMessage.Content.Headers.ContentDisposition.FileName = Filename;
            httpResponseMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

            return httpResponseMessage;
        }

        /// <summary>
        /// Expects FileName to be an absolute URI, such as a file: URI; new Uri throws
        /// UriFormatException on a relative string. Only the local path part is used, and it must
        /// lie inside MobileReports or Uploaded_Files or the caller gets 404. Unlike Test, no
        /// Content-Disposition header is set, so no download name is suggested.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBookForHRM(string FileName)
        {
            var uri = new Uri(FileName);
            var localPath = uri.LocalPath;
            if (!IsInAppFolders(localPath))
            {
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            }

            var result = new HttpResponseMessage(HttpStatusCode.OK);
            var stream = new FileStream(localPath, FileMode.Open);
            result.Content = new StreamContent(stream);
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return result;
        }

        /// <summary>
        /// Fetches a report over HTTP from this same site and writes the bytes straight into the
        /// ASP.NET response as application/pdf. Only the file name of FilePath's local path is
        /// kept, so any directories in FilePath are dropped and the file is looked up under
        /// MobileReports.
        /// </summary>
        public IHttpActionResult Display(string FilePath)
        {
            HttpResponse Response = System.Web.HttpContext.Current.Response;
            byte[] bytes;
            using (WebClient wc = new WebClient())
                bytes = wc.DownloadData(GetBaseUrl() + "//MobileReports//" + Path.GetFileName(new Uri(FilePath).LocalPath));
            if (bytes != null)
            {
                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", bytes.Length.ToString());
                Response.BinaryWrite(bytes);
            }
            return Ok();
        }

        /// <summary>
        /// Follows the same flow as Display, but fileName is appended to the MobileReports URL as
        /// given rather than reduced to its file name part.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DownloadFile(string fileName)
        {
            string currentPath = GetBaseUrl() + "MobileReports//" + fileName;
            byte[] bytes;
            using (WebClient wc = new WebClient())
                bytes = wc.DownloadData(currentPath);
            HttpResponse Response = System.Web.HttpContext.Current.Response;
            if (bytes != null)
            {
                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", bytes.Length.ToString());
                Response.BinaryWrite(bytes);
            }
            return Ok();
        }

        /// <summary>
        /// Returns a file by absolute physical path. The path must lie under MobileReports or
        /// Uploaded_Files and must exist. Otherwise the prepared response is switched to 404 with
        /// the path in its reason phrase and thrown as HttpResponseException, which Web API sends
        /// unchanged.
        /// </summary>
        [HttpGet]
        [Route("GetFile")]
        public HttpResponseMessage GetFile(string filePath)
        {
            HttpResponseMessage result = Request.CreateResponse(HttpStatusCode.OK);
            if (!IsInAppFolders(filePath) || !File.Exists(filePath))
            {
                result.StatusCode = HttpStatusCode.NotFound;
                result.ReasonPhrase = String.Format("File not found: {0} .", filePath);
                throw new HttpResponseException(result);
            }

            // The whole file is buffered, so ContentLength can be set from the exact byte count.
            byte[] bytes = File.ReadAllBytes(filePath);
            result.Content = new ByteArrayContent(bytes);
            result.Content.Headers.ContentLength = bytes.LongLength;
            result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            // The full physical path, not just the file name, is passed as the download name.
            result.Content.Headers.ContentDisposition.FileName = filePath;
            // MimeMapping chooses the Content-Type from the extension, so a .pdf goes out as
            // application/pdf and an unknown extension as application/octet-stream.
            result.Content.Headers.ContentType = new MediaTypeHeaderValue(MimeMapping.GetMimeMapping(filePath));
            return result;
        }

        #region Configurations

        /// <summary>
        /// Runs the branch configuration procedure for one branch and materializes its rows as
        /// Configuration objects. Each call queries the database again; nothing is cached.
        /// </summary>
        public List<Configuration> GetConfigurations(long fkBranchId)
        {
            return dal.GetStoredProcedureResultToList<Configuration>("[Plus].[GetConfiguraationsByBranch]", new SqlParameter[]
            {
                new SqlParameter()
                {
                    ParameterName = "@FK_BranchID",
                    Value = fkBranchId,
                }
            }).ToList();

        }


        /// <summary>
        /// Returns the value of the first configuration whose name equals configName, using
        /// ordinal, case-sensitive string equality. Returns null when nothing matches or the list
        /// is null. Callers interpolate this result into layout paths, where null becomes an empty
        /// segment, so the path then ends at the language folder.
        /// </summary>
        public string GetConfigurationValue(string configName, long fkBranchId)
        {
            var configurations = GetConfigurations(fkBranchId);
            string ret = configurations?.FirstOrDefault(c => c.Con_Name != null && c.Con_Name == configName)?.Con_Value;
            return ret;
        }



        #endregion



        /// <summary>
        /// Builds one lab result PDF from the Report_LabResultPrint class, using the layout named
        /// by the branch's LabResultLayout1stType setting in the En or Ar layout folder. The
        /// procedure is filled once with the caller's filters. The two nulls before
        /// Diag_Header_Code sit in the slots where Report_LabResultPrintFunction passes
        /// LabRequestDate and ScreenID. Failures in the fill or anywhere later return 500 with the
        /// exception message.
        /// </summary>
        [HttpPost]
        [Route("Report_LabResultPrint")]

        public IHttpActionResult Report_LabResultPrint(int? Lab_No, string LabPatient, int? Labtype, bool IS_EngLang, long branch, decimal? Diag_Header_Code, decimal? Lab_RequestNo, string Lab_GroupCode, bool AllinBill_No, bool? ForPrint)
        {
            try
            {
                Reports.Layout.Report_LabResultPrint Report_LabResultPrint = new Reports.Layout.Report_LabResultPrint();
                Reports.DataSet_LabResult dataSet_LabResult = new Reports.DataSet_LabResult();
                Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter spRPTLabResultReport_Adapter = new Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter();
                try
                {
                    // With constraint checking off, the fill loads rows that would break keys or
                    // non-null rules of the typed table instead of throwing a ConstraintException.
                    dataSet_LabResult.EnforceConstraints = false;
                    spRPTLabResultReport_Adapter.Fill(dataSet_LabResult.spRPTLabResultReport, Lab_No,
                            LabPatient,
                            Labtype,
                            branch,
                            IS_EngLang,
                            Lab_RequestNo,
                            Lab_GroupCode,
                            AllinBill_No,
                            ForPrint,
                            null,
                            null,
                            Diag_Header_Code);
                }
                catch (Exception ex)
                {
                    // A fill failure returns 500 before any layout or file work is done.
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }
                string currentLayoutPath = string.Empty;
                // The same setting value also forms the first part of the exported PDF's name.
                string LabResultLayout1thType = GetConfigurationValue("LabResultLayout1stType", branch);
                if (IS_EngLang)
                {
                    currentLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout1thType}");
                }
                else
                {
                    currentLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout1thType}");
                }
                try
                {
                    // If the layout file cannot be loaded, the exception is discarded and the
                    // report keeps the layout defined in its class.
                    Report_LabResultPrint.LoadLayout(currentLayoutPath);
                }
                catch { }

                // Binding after LoadLayout means the typed table replaces any data source stored
                // in the layout file.
                Report_LabResultPrint.DataSource = dataSet_LabResult.spRPTLabResultReport;
                Report_LabResultPrint.DataMember = dataSet_LabResult.spRPTLabResultReport.TableName;
                var stream = new MemoryStream();
                Report_LabResultPrint.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };

                // CreateDocument builds the pages from the bound data now, so ExportToPdf writes
                // the filled document.
                Report_LabResultPrint.CreateDocument();

                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                // The MobileReports folder is created on first use; the report exports and the
                // download helpers that serve from it all depend on it existing.
                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }

                }
                // Path.GetFileName keeps only the last segment of the built name. A LabPatient
                // containing a slash or backslash therefore cuts off the layout type and
                // everything before that character.
                FileName = FileName + Path.GetFileName(LabResultLayout1thType + "_" + LabPatient + $"_{new DateTime().ToString("dd-MM-yyyy")}" + ".pdf");
                Report_LabResultPrint.ExportToPdf(FileName);
                // The URL repeats the same name expression, so Path and Url point at one file; the
                // two must be changed together.
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(LabResultLayout1thType + "_" + LabPatient + $"_{new DateTime().ToString("dd-MM-yyyy")}" + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Builds one merged lab result report and returns it without exporting it. The lab result
        /// procedure is filled once. If the request targets a single lab, returns no rows, or asks
        /// for OnePage, that data is rendered once with a chosen layout. Otherwise each distinct
        /// lab and group in the rows is refilled on its own, rendered with a layout chosen from its
        /// Labtype and group layout, and its pages are appended. The returned XtraReport holds only
        /// pages copied from these inner reports.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport Report_LabResultPrintFunction(
      bool IsArabic,
      string EnglishLayoutPath,
      string ArabicLayoutPath,
      int? LabNo,
      string LabRequestDate,
      string PatientCode,
      int? LabType,
      long BranchId,
      bool Lang,
      int? RequestNo,
      string LabGroupCode,
      string currentLayoutPath,
      string LabResultLayout1thType,
      string LabResultLayout2thType,
      string LabResultLayout3thType,
      string LabResultLayout4thType,
      string LabResultLayout5thType,
      bool ShowAllLabDetails = false,
      bool? PrintAllRequest = false,
      bool? OnePage = false,
      bool Withdate = false,
      string CoronaServCode = null,
      string StaticIP = null,
      int? ScreenID = null,
      decimal? Diag_Header_Code = null,
      bool? PrintLabfiles = false)
        {
            StaticIP += @"/Uploaded_Files/Patient/PCR_Files/";
            // This outer report has no bands or data of its own; it serves only as the container
            // that collects pages from the inner reports.
            DevExpress.XtraReports.UI.XtraReport Report_LabResultPrint = new DevExpress.XtraReports.UI.XtraReport();
            Reports.DataSet_LabResult dataSet_LabResult = new Reports.DataSet_LabResult();
            dataSet_LabResult.Clear();
            // Constraints are relaxed for the same reason as in the single-lab action, so
            // malformed rows do not abort the fill.
            dataSet_LabResult.EnforceConstraints = false;
            Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter spRPTLabResultReport_Adapter = new Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter();
            // With Withdate, the lab number, type, request and group filters are dropped and
            // PrintAllRequest is sent as false. The fill then relies on patient, branch and
            // LabRequestDate. ShowAllLabDetails is sent inverted in the ninth slot, as in every
            // fill in this method, and an empty LabRequestDate is sent as null.
            if (Withdate)
            {
                spRPTLabResultReport_Adapter.Fill(dataSet_LabResult.spRPTLabResultReport, null,
                                                 PatientCode,
                                                 null,
                                                 BranchId,
                                                 Lang,
                                                 null,
                                                 null,
                                                 false,
                                                 !ShowAllLabDetails, String.IsNullOrEmpty(LabRequestDate) ? null : LabRequestDate, ScreenID, Diag_Header_Code);
            }
            else
            {
                // PrintAllRequest is nullable, so `== false` holds only for an explicit false.
                // Both null and true drop the lab number and group code and ask for the whole
                // request. RequestNo is widened to decimal when present.
                spRPTLabResultReport_Adapter.Fill(dataSet_LabResult.spRPTLabResultReport, PrintAllRequest == false ? LabNo : null,
                                               PatientCode,
                                               LabType,
                                               BranchId,
                                               Lang,
                                               RequestNo != null ? (decimal)RequestNo : (Decimal?)null,
                                               PrintAllRequest == false ? LabGroupCode : null,
                                               PrintAllRequest,
                                               !ShowAllLabDetails, String.IsNullOrEmpty(LabRequestDate) ? null : LabRequestDate, ScreenID, Diag_Header_Code);
            }
            // This is the single-render path. For example, PrintAllRequest null and OnePage false
            // with rows returned skips it and goes to the per-group loop, while an explicit
            // PrintAllRequest false always comes here.
            if (PrintAllRequest == false || dataSet_LabResult.Tables[0].Rows.Count == 0 || OnePage == true)
            {
                // Because && binds tighter than ||, PrintLabfiles true renders only when rows
                // exist and false renders regardless. Null matches neither test, so a null
                // PrintLabfiles returns the empty container.
                if (PrintLabfiles == true && dataSet_LabResult.Tables[0].Rows.Count>0 || PrintLabfiles == false)
                {
                    // The inner report comes from the Report_LabResultPrint class and is bound to
                    // the whole filled table.
                    DevExpress.XtraReports.UI.XtraReport ReportResult = new Reports.Layout.Report_LabResultPrint();
                    ReportResult.DataSource = dataSet_LabResult.spRPTLabResultReport;
                    ReportResult.DataMember = dataSet_LabResult.spRPTLabResultReport.TableName;

                    // Layout order: unless OnePage is true and PrintLabfiles is not true,
                    // currentLayoutPath is tried first and LabResultLayout1thType only if that
                    // load throws. In the OnePage case LabResultLayout1thType is tried first, and
                    // currentLayoutPath only when the former is empty.
                    // Report_LabResultPrintAllLabs passes one path in both arguments, so from that
                    // caller both orders load the same file.
                    if (OnePage == false || PrintLabfiles == true)
                    {
                        if (!string.IsNullOrEmpty(currentLayoutPath))
                        {
                            try
                            {
                                ReportResult.LoadLayout(currentLayoutPath);
                            }
                            catch
                            {
                                if (!string.IsNullOrEmpty(LabResultLayout1thType))
                                {
                                    try
                                    {
                                        ReportResult.LoadLayout(LabResultLayout1thType);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(LabResultLayout1thType))
                    {
                        try
                        {
                            ReportResult.LoadLayout(LabResultLayout1thType);
                        }
                        catch { }
                    }
                    else if (!string.IsNullOrEmpty(currentLayoutPath))
                    {
                        try
                        {
                            ReportResult.LoadLayout(currentLayoutPath);
                        }
                        catch { }
                    }


                    // Pages exist only after CreateDocument, so it runs first. AddRange then
                    // appends the rendered pages to the container in their order.
                    ReportResult.CreateDocument();
                    Report_LabResultPrint.Pages.AddRange(ReportResult.Pages);
                }

                return Report_LabResultPrint;
            }


            string LabResultLayout = "";

            // Anonymous types compare by all their property values, so Distinct keeps one entry
            // per unique combination of request, lab number, type, group code, group layout and
            // PDF file name. Rows that differ in any of these produce separate renders, in the
            // order they first appear in the filled table.
            foreach (var item in dataSet_LabResult.Tables[0].Rows.Cast<System.Data.DataRow>().Select(x => new
            {
                LabRequestNo = x["Lab_RequestNo"],
                Lab_No = x["Lab_No"],
                Labtype = x["Labtype"],
                Lab_GroupCode = x["Lab_GroupCode"],
                Lab_GroupLayout = x["Lab_GroupLayout"],
                PDF_FileName = x["PDF_FileName"]
            }).ToList().Distinct().ToList())
            {
                // Each group gets a fresh dataset and adapter, so its table holds only that
                // group's rows.
                Reports.DataSet_LabResult dataSet_LabResult1 = new Reports.DataSet_LabResult();
                dataSet_LabResult1.Clear();
                dataSet_LabResult1.EnforceConstraints = false;
                Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter spRPTLabResultReport_Adapter1 = new Reports.DataSet_LabResultTableAdapters.spRPTLabResultReportTableAdapter();
                if (Withdate)
                {
                    // With Withdate, the group's own Labtype and request number are used;
                    // otherwise the caller's LabType and RequestNo are kept and only the lab
                    // number and group code come from the row. Values pass through ToString and
                    // Convert.ToInt32, so a request number such as 12.5 throws FormatException and
                    // aborts the whole call.
                    spRPTLabResultReport_Adapter1.Fill(dataSet_LabResult1.spRPTLabResultReport, item.Lab_No == DBNull.Value ? (int?)null : Convert.ToInt32(item.Lab_No.ToString())
                                                 , PatientCode,
                                                item.Labtype == DBNull.Value ? (int?)null : Convert.ToInt32(item.Labtype.ToString()),
                                                 BranchId,
                                                 Lang,
                                                 item.LabRequestNo == DBNull.Value ? (decimal?)null : (decimal)Convert.ToInt32(item.LabRequestNo.ToString()),
                                                 item.Lab_GroupCode == DBNull.Value ? null : item.Lab_GroupCode.ToString(),
                                                 false,
                                                 !ShowAllLabDetails, String.IsNullOrEmpty(LabRequestDate) ? null : LabRequestDate, ScreenID, Diag_Header_Code);
                }
                else
                {
                    // PrintAllRequest is sent as false in both refills, so each call returns just
                    // the selected group.
                    spRPTLabResultReport_Adapter1.Fill(dataSet_LabResult1.spRPTLabResultReport, item.Lab_No == DBNull.Value ? (int?)null : Convert.ToInt32(item.Lab_No.ToString())
                                                 , PatientCode,
                                                LabType,
                                                 BranchId,
                                                 Lang,
                                                 RequestNo != null ? (decimal)RequestNo : (Decimal?)null,
                                                 item.Lab_GroupCode == DBNull.Value ? null : item.Lab_GroupCode.ToString(),
                                                 false,
                                                 !ShowAllLabDetails, String.IsNullOrEmpty(LabRequestDate) ? null : LabRequestDate, ScreenID, Diag_Header_Code);
                }
                LabResultLayout = string.Empty;
                // When CoronaServCode is set, no page is added for any group.
                // Report_LabResultPrintAllLabs passes null, so from that caller every group
                // renders.
                if (string.IsNullOrEmpty(CoronaServCode))
                {
                    DevExpress.XtraReports.UI.XtraReport ReportResult1 = new Reports.Layout.Report_LabResultPrint();
                    ReportResult1.DataSource = dataSet_LabResult1.spRPTLabResultReport;
                    ReportResult1.DataMember = dataSet_LabResult1.spRPTLabResultReport.TableName;

                    // Labtype chooses the fallback layout: values 1 to 5 map to
                    // LabResultLayout1thType through LabResultLayout5thType. A group with a
                    // non-empty Lab_GroupLayout first tries a group-specific file and falls back
                    // to the type's layout if that load throws. Any other Labtype, including
                    // DBNull whose text is empty, loads nothing and renders with the class's own
                    // layout.
                    switch (item.Labtype.ToString())
                    {
                        case "1":
                            {
                                switch (item.Lab_GroupLayout != DBNull.Value && !string.IsNullOrEmpty(item.Lab_GroupLayout.ToString()))
                                {
                                    case true:
                                        {
                                            // The group path is EnglishLayoutPath or
                                            // ArabicLayoutPath as passed in, then the group layout
                                            // name, then the branch id, joined with no separator
                                            // or extension. Layout files on disk have to carry
                                            // exactly this combined name to be picked up.
                                            LabResultLayout = (IsArabic == false ? EnglishLayoutPath : ArabicLayoutPath) + item.Lab_GroupLayout.ToString() + BranchId;
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout);
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout1thType);
                                                }
                                                catch { }
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout1thType);
                                            }
                                            catch { }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "2":
                            {
                                switch (item.Lab_GroupLayout != DBNull.Value && !string.IsNullOrEmpty(item.Lab_GroupLayout.ToString()))
                                {
                                    case true:
                                        {
                                            LabResultLayout = (IsArabic == false ? EnglishLayoutPath : ArabicLayoutPath) + item.Lab_GroupLayout.ToString() + BranchId;
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout);
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout2thType);
                                                }
                                                catch { }
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout2thType);
                                            }
                                            catch { }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "3":
                            {
                                switch (item.Lab_GroupLayout != DBNull.Value && !string.IsNullOrEmpty(item.Lab_GroupLayout.ToString()))
                                {
                                    case true:
                                        {
                                            LabResultLayout = (IsArabic == false ? EnglishLayoutPath : ArabicLayoutPath) + item.Lab_GroupLayout.ToString() + BranchId;
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout);
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout3thType);
                                                }
                                                catch { }
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout3thType);
                                            }
                                            catch { }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "4":
                            {
                                switch (item.Lab_GroupLayout != DBNull.Value && !string.IsNullOrEmpty(item.Lab_GroupLayout.ToString()))
                                {
                                    case true:
                                        {
                                            LabResultLayout = (IsArabic == false ? EnglishLayoutPath : ArabicLayoutPath) + item.Lab_GroupLayout.ToString() + BranchId;
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout);
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout4thType);
                                                }
                                                catch { }
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            try
                                            {
                                                ReportResult1.LoadLayout(LabResultLayout4thType);
                                            }
                                            catch { }
                                            break;
                                        }
                                }
                                break;
                            }
                        default:
                            {
                                // Type 5 is tested inside default, so every other value falls
                                // through with no layout loaded.
                                if (item.Labtype.ToString() == "5")
                                {
                                    switch (item.Lab_GroupLayout != DBNull.Value && !string.IsNullOrEmpty(item.Lab_GroupLayout.ToString()))
                                    {
                                        case true:
                                            {
                                                LabResultLayout = (IsArabic == false ? EnglishLayoutPath : ArabicLayoutPath) + item.Lab_GroupLayout.ToString() + BranchId;
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout);
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        ReportResult1.LoadLayout(LabResultLayout5thType);
                                                    }
                                                    catch { }
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                try
                                                {
                                                    ReportResult1.LoadLayout(LabResultLayout5thType);
                                                }
                                                catch { }
                                                break;
                                            }
                                    }
                                }

                                break;
                            }
                    }
                    // As in the single-render path, the document is built before its pages are
                    // copied into the container.
                    ReportResult1.CreateDocument();
                    Report_LabResultPrint.Pages.AddRange(ReportResult1.Pages);
                }

            }
            // Returns the container holding every rendered group's pages in loop order; with no
            // groups rendered it has no pages.
            return Report_LabResultPrint;
        }


        /// <summary>
        /// Endpoint over Report_LabResultPrintFunction. It reads the five per-branch layout names,
        /// maps them to physical paths in the Ar or En folder, renders, and exports the merged
        /// report to MobileReports. The inner fills receive !IsArabic as their language flag, so
        /// English data is requested exactly when IsArabic is false.
        /// </summary>
        [HttpPost]
        [Route("Report_LabResultPrintAllLabs")]
        public IHttpActionResult Report_LabResultPrintAllLabs(string LabGroupCode, int? LabNo,
                                                                string LabRequestDate,
                                                                string PatientCode,
                                                                int? LabType,
                                                                long BranchId,
                                                                bool IsArabic,
                                                                int? RequestNo,
                                                                bool ShowAllLabDetails = false,
                                                                bool? PrintAllRequest = false,
                                                                bool? OnePage = false,
                                                                bool Withdate = false,
                                                                int? ScreenID = null,
                                                                decimal? Diag_Header_Code = null,
                                                                bool? PrintLabfiles = false)
        {
            try
            {

                // Each GetConfigurationValue call reruns the configuration procedure, so this
                // block queries it five times per request. A missing setting yields null and a
                // path that ends at the language folder.
                string LabResultLayout1thType = GetConfigurationValue("LabResultLayout1stType", BranchId);
                string LabResultLayout2thType = GetConfigurationValue("LabResultLayout2ndType", BranchId);
                string LabResultLayout3thType = GetConfigurationValue("LabResultLayout3rdType", BranchId);
                string LabResultLayout4thType = GetConfigurationValue("LabResultLayout4thType", BranchId);
                string LabResultLayout5thType = GetConfigurationValue("LabResultLayout5thType", BranchId);
                // Both of these paths are built from the first-type name; the function appends
                // group layout names to whichever one matches IsArabic.
                string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout1thType}");
                string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout1thType}");

                string currentLayout = IsArabic ? HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout1thType}") : HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout1thType}");

                string currentLayoutPath = string.Empty;
                string LabResultLayout2 = IsArabic ? HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout2thType}") : HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout2thType}");
                string LabResultLayout3 = IsArabic ? HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout3thType}") : HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout3thType}");
                string LabResultLayout4 = IsArabic ? HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout4thType}") : HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout4thType}");
                string LabResultLayout5 = IsArabic ? HostingEnvironment.MapPath($"~/Layout/Ar/{LabResultLayout5thType}") : HostingEnvironment.MapPath($"~/Layout/En/{LabResultLayout5thType}");

                // currentLayout fills both the currentLayoutPath and the LabResultLayout1thType
                // slots. CoronaServCode and StaticIP are passed as null, which lets every group
                // render.
                var Report_LabResultPrint = Report_LabResultPrintFunction(IsArabic, englishLayoutPath, arbicLayoutPath, LabNo, LabRequestDate,
                PatientCode, LabType, BranchId, !IsArabic, RequestNo, LabGroupCode, currentLayout, currentLayout, LabResultLayout2, LabResultLayout3, LabResultLayout4, LabResultLayout5,
                ShowAllLabDetails, PrintAllRequest, OnePage, Withdate,null,null, ScreenID, Diag_Header_Code, PrintLabfiles);
                var stream = new MemoryStream();
                Report_LabResultPrint.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");

                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                }
                // As in the single-lab action, GetFileName strips any directory part that the
                // patient code would introduce, and the URL below repeats the same name.
                FileName = FileName + Path.GetFileName("LabResultPrint_" + PatientCode + $"_{new DateTime().ToString("dd-MM-yyyy")}" + ".pdf");
                Report_LabResultPrint.ExportToPdf(FileName);
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName("LabResultPrint_" + PatientCode + $"_{new DateTime().ToString("dd-MM-yyyy")}" + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        /// <summary>
        /// Exports a patient's lab results over a date range using the LabResultEN or LabResultAR
        /// report class; here Lang true selects English. No external layout file is loaded, so the
        /// look comes entirely from the class. The PDF name combines that class name, the patient
        /// code and FromDate as day-month-year.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ExportLabResult(DateTime FromDate, DateTime ToDate, bool Lang, string PatientCode, decimal Diag_HD_Code, long org, long branch)
        {

            try
            {
                DevExpress.XtraReports.UI.XtraReport Report = new DevExpress.XtraReports.UI.XtraReport();


                string LabResultLayout1thType = "";
                if (Lang == true)
                {
                    Report = new Reports.Layout.LabResultEN();
                    LabResultLayout1thType = "LabResultEN";
                }
                else
                {

                    Report = new Reports.Layout.LabResultAR();
                    LabResultLayout1thType = "LabResultAR";

                }

                Reports.LabResultDataSet LabResult = new Reports.LabResultDataSet();
                Reports.LabResultDataSetTableAdapters.spRPTLabResultReport_MobileTableAdapter spRPTLabResultReport_Mobile = new Reports.LabResultDataSetTableAdapters.spRPTLabResultReport_MobileTableAdapter();
                try
                {
                    // Fill arguments are from date, to date, branch, organisation, a null, the
                    // language flag, patient code and diagnosis header code, in that order. A fill
                    // failure returns 500 before anything is written.
                    spRPTLabResultReport_Mobile.Fill(LabResult.spRPTLabResultReport_Mobile, Convert.ToDateTime(FromDate), Convert.ToDateTime(ToDate),
                                        branch,
                                        org,
                                        null,
                                        Lang,
                                        PatientCode, Diag_HD_Code);
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }

                // The mobile result table is bound directly, without any layout file being loaded
                // first.
                Report.DataSource = LabResult.spRPTLabResultReport_Mobile;
                Report.DataMember = LabResult.spRPTLabResultReport_Mobile.TableName;
                var stream = new MemoryStream();
                Report.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };


                Report.CreateDocument();
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }

                }
                FileName = FileName + Path.GetFileName(LabResultLayout1thType + "_" + PatientCode + $"_{FromDate.ToString("dd-MM-yyyy")}" + ".pdf");
                // ExportToPdf writes over any existing file with the same name in MobileReports.
                Report.ExportToPdf(FileName);
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(LabResultLayout1thType + "_" + PatientCode + $"_{FromDate.ToString("dd-MM-yyyy")}" + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Lists a patient's stored files through one procedure, choosing among five calls by which
        /// optional filters are present: none of type, branch and org; type without branch or org;
        /// org without branch; branch without org; and both. In every call, a parameter gets the
        /// caller's value when it has one and null otherwise. The branches differ only in which
        /// nulls are written out, so a change to one parameter has to be repeated in all five.
        /// </summary>
        [HttpGet]
        [Route("GetPatientFile_select")]
        public IHttpActionResult GetPatientFile_select(string PatientCode, int? PatientFileType, long? Fk_Branch_ID, long? Org_ID)
        {

            if (!Fk_Branch_ID.HasValue && !Org_ID.HasValue && !PatientFileType.HasValue)
            {
                var response = dal.ExecuteQueryStoredProcedure("[Mob].[usp_PatientFile_select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@PatientCode",
                        Value=PatientCode
                    },
                    new SqlParameter
                    {
                        ParameterName="@PatientFileType",
                        Value=null
                    }
                    ,
                    new SqlParameter
                    {
                        ParameterName="@Fk_Branch_ID",
                        Value=null
                    }
                    ,
                    new SqlParameter
                    {
                        ParameterName="@Org_ID",
                        Value=null
                    }
                });

                return Json(new
                {
                    data = response
                });
            }

            // Reached only when PatientFileType has a value, since the case with all three filters
            // missing has already returned.
            if (!Fk_Branch_ID.HasValue && !Org_ID.HasValue)
            {
                var response = dal.ExecuteQueryStoredProcedure("[Mob].[usp_PatientFile_select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@PatientCode",
                        Value=PatientCode
                    },
                    new SqlParameter
                    {
                        ParameterName="@PatientFileType",
                        Value=PatientFileType
                    },
                    new SqlParameter
                    {
                        ParameterName="@Fk_Branch_ID",
                        Value=null
                    },
                    new SqlParameter
                    {
                        ParameterName="@Org_ID",
                        Value=null
                    }
                });

                return Json(new
                {
                    data = response
                });
            } 


            // Reached only when Org_ID has a value, since the previous test returns when both
            // branch and org are missing; PatientFileType may still be null here.
            if (!Fk_Branch_ID.HasValue) 
            {
                var response = dal.ExecuteQueryStoredProcedure("[Mob].[usp_PatientFile_select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@PatientCode",
                        Value=PatientCode
                    },
                    new SqlParameter
                    {
                        ParameterName="@PatientFileType",
                        Value=PatientFileType
                    },
                    new SqlParameter
                    {
                        ParameterName="@Fk_Branch_ID",
                        Value =null
                    },
                    new SqlParameter
                    {
                        ParameterName="@Org_ID",
                        Value=Org_ID
                    }
                });

                return Json(new
                {
                    data = response
                });

            } 
            

            // Reached only when Fk_Branch_ID has a value; PatientFileType may be null.
            if (!Org_ID.HasValue)
            {
                var response = dal.ExecuteQueryStoredProcedure("[Mob].[usp_PatientFile_select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@PatientCode",
                        Value=PatientCode
                    },
                    new SqlParameter
                    {
                        ParameterName="@PatientFileType",
                        Value=PatientFileType
                    },
                    new SqlParameter
                    {
                        ParameterName="@Fk_Branch_ID",
                        Value=Fk_Branch_ID
                    },
                    new SqlParameter
                    {
                        ParameterName="@Org_ID",
                        Value=null
                    }
                });

                return Json(new
                {
                    data = response
                });
            }

            // Both branch and org are set here; only PatientFileType may still be null.
            var response2 = dal.ExecuteQueryStoredProcedure("[Mob].[usp_PatientFile_select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@PatientCode",
                        Value=PatientCode
                    },
                    new SqlParameter
                    {
                        ParameterName="@PatientFileType",
                        Value=PatientFileType
                    },
                    new SqlParameter
                    {
                        ParameterName="@Fk_Branch_ID",
                        Value=Fk_Branch_ID
                    },
                    new SqlParameter
                    {
                        ParameterName="@Org_ID",
                        Value=Org_ID
                    }
                });

            return Json(new
            {
                data = response2
            });
        }
        // urlPath Ftp

        public string UploadFile(string path, string upload_path, string username, string password, string URLftp)
        {
            // Copies one local file to the FTP server at URLftp followed by upload_path, with
            // backslashes turned into forward slashes. Returns "1" on success and the exception
            // message when a WebException occurs. Other exceptions, such as FileNotFoundException
            // from reading the length of a missing local file, propagate to the caller. Callers
            // compare the result with "1" to decide whether to record the file.
            string upload_url = $"{URLftp}{upload_path}";
            upload_url = upload_url.Replace("\\", "/");
            FileInfo fileInfo = new FileInfo(path);
            FtpWebRequest request;
            int buffer = 2048;
            byte[] dataBuffer = new byte[buffer];
            int s;


            try
            {
                request = (FtpWebRequest)WebRequest.Create(upload_url);
                request.Credentials = new NetworkCredential(username,
                                                                    password);
                // A null proxy sends the request directly to the FTP host, and KeepAlive false
                // closes the control connection after this single upload.
                request.Proxy = null;

                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;
                // ContentLength is set from the local file size before the data stream is opened.
                request.ContentLength = fileInfo.Length;
                request.EnableSsl = false;

                Stream stream = request.GetRequestStream(); ;
                using (FileStream fs = fileInfo.OpenRead())
                {
                    do
                    {
                        // The loop reads 2048 bytes at a time. The final pass reads 0 bytes,
                        // writes nothing and ends the loop.
                        s = fs.Read(dataBuffer, 0, buffer);
                        stream.Write(dataBuffer, 0, s);
                    } while (s != 0);
                    fs.Close();
                    stream.Close();
                }

            }
            catch (WebException ex)
            {
                return ex.Message;
            }
            return "1";
        }

        /// <summary>
        /// Receives one posted file for a lab result and saves it under Uploaded_Files/Patient with
        /// a GUID name. It then copies the file to FTP and, when the copy succeeds, records it with
        /// the lab id through the lab-specific insert procedure. Any exception becomes 409 with an
        /// Arabic message followed by the exception text. That includes the NullReferenceException
        /// raised when the request carries no file.
        /// </summary>
        [HttpPost]
        [Route("uploadFileFtp")]

        public IHttpActionResult uploadFileFtp(string PatientCode, int PatientFileType, int Lab_ID)
        {
            try
            {

                string urlPath = $"/Uploaded_Files/Patient/";

                // Only the first posted file is used; any others are ignored.
                HttpPostedFile httpPostedFile = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;
                
                #region upload to server

                string fileSavePath = null;
                string fileExtension = Path.GetExtension(httpPostedFile.FileName);
                // The stored name is a new GUID plus the original extension, or .jpeg when there
                // is none. An upload named scan.png is stored as a GUID followed by .png, and one
                // named scan as a GUID followed by .jpeg.
                string fileExtensionNames = $"{Guid.NewGuid()}{(string.IsNullOrEmpty(fileExtension) ? ".jpeg" : fileExtension)}";
                if (!IsImageOrPdf(fileExtensionNames))
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.UnsupportedMediaType, "File type not allowed", this);
                }

                #region FTP Server vars
                // FTP settings are read by row position from CONFIG_VALUE: row 8 holds the host
                // URL, row 9 the user name and row 10 the password. The procedure must return at
                // least eleven rows in this order, or the indexer throws and the outer catch
                // returns 409.
                DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");
                #endregion

                // With an empty file, nothing is saved or uploaded and the response carries a null
                // FileName.
                if (httpPostedFile != null && httpPostedFile.ContentLength > 0)
                {
                    // Save the uploaded file to the patient upload folder
                    
                    fileSavePath = System.Web.HttpContext.Current.Server.MapPath("/Uploaded_Files/Patient/") + fileExtensionNames;
                    // The local copy is written first because UploadFile reads from disk, and it
                    // stays there after the upload.
                    httpPostedFile.SaveAs(fileSavePath);
                    urlPath = urlPath + fileExtensionNames;
                    var FTP = UploadFile(fileSavePath, urlPath, ftpUserName, ftpPassword, ftpUrlPath);
                    // "1" is UploadFile's success marker; any other string is the FTP error text.
                    if (FTP == "1")
                    {
                        // The database row stores the client's original file name, the local
                        // physical path and the extension as description, stamped with the
                        // server's current time.
                        string result = dal.GetStoredProcedureResultToJson("[dbo].[usp_PatientFile_Insert_lab]", new SqlParameter[]
                        {

                            new SqlParameter("@PatientCode", PatientCode),
                            new SqlParameter("@FileName", httpPostedFile.FileName),
                            new SqlParameter("@FilePath", fileSavePath),
                            new SqlParameter("@FileDescription", fileExtension),
                            new SqlParameter("@PatientFileType", PatientFileType),
                            new SqlParameter("@ScanDate", DateTime.Now),
                            new SqlParameter("@Lab_ID", Lab_ID),
                        });
                    }
                    else
                    {
                        // On FTP failure, the local file remains on disk but no database row is
                        // written. The 409 body carries the FTP host, the user name, an Arabic
                        // status message and the error text.
                        return new NegotiatedContentResult<object>(HttpStatusCode.Conflict, new { FTP_HOST = ftpUrlPath, ftpUsername = ftpUserName, status = "حدث خطا عند الاتصال بالسيرفر لرفع البيانات", FTP = FTP }, this);
                    }
                }

                #endregion

                return Json(new
                {
                    FileName = fileSavePath
                });


            }
            catch (Exception ex)
            {

                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ" + ex.Message, this);
            }
        }
        /// <summary>
        /// Uses the same save, check and FTP flow as uploadFileFtp, but records the file through
        /// the general patient file procedure with LabRadReqNo, Fk_Ref_Code, ServiceCode and
        /// Fk_Pat_ID. Its response returns both the local path and the generated name. Its catch
        /// returns 409 with only the Arabic message, without the exception text.
        /// </summary>
        [HttpPost]
        [Route("uploadFilePatientFtp")]
        public IHttpActionResult uploadFilePatientFtp(string PatientCode, int PatientFileType, double? LabRadReqNo, double? Fk_Pat_ID, string ServiceCode, double? Fk_Ref_Code)
        {
            try
            {

                string urlPath = $"/Uploaded_Files/Patient/";

                HttpPostedFile httpPostedFile = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;
                string fileSavePath = null;



                #region upload to server

                string fileExtension = Path.GetExtension(httpPostedFile.FileName);
                string fileExtensionNames = $"{Guid.NewGuid()}{(string.IsNullOrEmpty(fileExtension) ? ".jpeg" : fileExtension)}";
                // As in uploadFileFtp, the extension check runs before the FTP settings are read
                // and before any file is written.
                if (!IsImageOrPdf(fileExtensionNames))
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.UnsupportedMediaType, "File type not allowed", this);
                }

                #region FTP Server vars
                DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");
                #endregion

                if (httpPostedFile != null && httpPostedFile.ContentLength > 0)
                {
                    // Save the uploaded file to the patient upload folder
                    fileSavePath = System.Web.HttpContext.Current.Server.MapPath("/Uploaded_Files/Patient/") + fileExtensionNames;
                    httpPostedFile.SaveAs(fileSavePath);
                    urlPath = urlPath + fileExtensionNames;
                    var FTP = UploadFile(fileSavePath, urlPath, ftpUserName, ftpPassword, ftpUrlPath);
                    if (FTP == "1")
                    {
                        string result = dal.GetStoredProcedureResultToJson("[Plus].[usp_PatientFile_Insert]", new SqlParameter[]
                        {
                            new SqlParameter("@PatientCode", PatientCode),
                            new SqlParameter("@FileName", httpPostedFile.FileName),
                            new SqlParameter("@FilePath", fileSavePath),
                            new SqlParameter("@FileDescription", fileExtension),
                            new SqlParameter("@PatientFileType", PatientFileType),
                            new SqlParameter("@ScanDate", DateTime.Now),
                            new SqlParameter("@LabRadReqNo", LabRadReqNo),
                            new SqlParameter("@Fk_Ref_Code", Fk_Ref_Code),
                            new SqlParameter("@ServiceCode", ServiceCode),
                            new SqlParameter("@Fk_Pat_ID", Fk_Pat_ID),
                        });
                    } else
                    {
                        return new NegotiatedContentResult<object>(HttpStatusCode.Conflict, new { FTP_HOST = ftpUrlPath, ftpUsername = ftpUserName, status = "حدث خطا عند الاتصال بالسيرفر لرفع البيانات" }, this);

                    }
                }

                #endregion

                // The generated name in FileName is what downloadFilePatientFtp expects, since
                // that action takes a path relative to Uploaded_Files/Patient.
                return Json(new
                {
                    FilePath = fileSavePath,
                    FileName = fileExtensionNames
                });


            }
            catch (Exception ex)
            {

                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
        }// from server to ftp



        /// <summary>
        /// Makes a patient file available from this web server. filePath is taken relative to
        /// Uploaded_Files/Patient; if no local copy exists, it is fetched from the same folder on
        /// the FTP server and cached locally. The JSON result gives the local path and a URL for
        /// it, and filePatientGuid is always an empty string.
        /// </summary>
        [HttpGet]
        [Route("downloadFilePatientFtp")]
        //download file patientftp

        public IHttpActionResult downloadFilePatientFtp(string filePath) // get by Ftp;
        {
            string urlTemp = "";
            string filePatientsTempFolder = HttpContext.Current.Server.MapPath(@"~/Uploaded_Files/Patient/");
            if (!Directory.Exists(filePatientsTempFolder))
            {
                try
                {
                    var CreateDirectoryInfo = Directory.CreateDirectory(filePatientsTempFolder);
                }
                catch
                {
                    filePatientsTempFolder = HttpContext.Current.Server.MapPath(@"~/Uploaded_Files/Patient/");
                    var CreateDirectoryInfo = Directory.CreateDirectory(filePatientsTempFolder);
                }

            }
            string patientsFolder = filePatientsTempFolder;
            // The caller's relative path is appended to the folder path, so any subfolders in
            // filePath are kept both locally and in the URL.
            filePatientsTempFolder += filePath;
            var currentPath = GetBaseUrl() + "//Uploaded_Files//Patient//" + filePath;

            string newFilePath = filePatientsTempFolder;
            // A filePath such as ..\..\Web.config resolves outside the patient folder and is
            // refused with a JSON message and status 200, before any FTP access.
            if (!IsInsideFolder(newFilePath, patientsFolder))
            {
                return Json(new { msg = "Invalid file path" });
            }
            // An existing local file is returned without contacting FTP, so a file changed on the
            // FTP server after it was cached is not fetched again.
            if (!File.Exists(newFilePath))
            {
                try
                {
                    #region new way

                    #region FTP Server vars
                    DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                    string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                    string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                    string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");
                    string urlPath = @"/Uploaded_Files/Patient/";
                    // The FTP address mirrors the local layout: host URL, then the
                    // Uploaded_Files/Patient path, then filePath, with backslashes converted to
                    // forward slashes.
                    string ftpBackPath = $"{ftpUrlPath}{urlPath}{filePath}";
                    ftpBackPath = ftpBackPath.Replace("\\", "/");

                    #endregion
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpBackPath);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                    request.UseBinary = true;

                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream fileStream = new FileStream(newFilePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[2048];
                        int read = stream.Read(buffer, 0, buffer.Length);
                        while (read > 0)
                        {
                            fileStream.Write(buffer, 0, read);
                            read = stream.Read(buffer, 0, buffer.Length);
                        }
                    }

                    #endregion


                    return Json(new
                    {
                        PatientPath = filePatientsTempFolder,
                        PatientUrl = currentPath,
                        filePatientGuid = urlTemp,
                    });
                }
                catch (Exception ex)
                {
                    // Configuration, FTP or disk errors in the fetch return 500 with the exception
                    // message.
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }
            }
            else
            {
                return Json(new
                {
                    PatientPath = filePatientsTempFolder,
                    PatientUrl = currentPath,
                    filePatientGuid = urlTemp,
                });
            }
        }




        /// <summary>
        /// Saves one posted file under Uploaded_Files/Doctor with a GUID name and copies it to the
        /// same path on FTP; no database row is written. Unlike the patient uploads, it checks for
        /// a missing or empty file first and creates the folder if needed. It returns the FTP
        /// result string instead of branching on it, so a failed FTP copy still answers with the
        /// local path and URL.
        /// </summary>
        [HttpPost]
        [Route("uploadFileDoctorFtp")]
        public IHttpActionResult uploadFileDoctorFtp()
        {
            try
            {
                string urlPath = $"/Uploaded_Files/Doctor/";
                HttpPostedFile httpPostedFile = HttpContext.Current.Request.Files.Count > 0 ? HttpContext.Current.Request.Files[0] : null;

                if (httpPostedFile == null || httpPostedFile.ContentLength <= 0)
                {
                    return Json(new { error = "No file uploaded or file is empty" });
                }

                string fileExtension = Path.GetExtension(httpPostedFile.FileName);
                string fileExtensionNames = $"{Guid.NewGuid()}{(string.IsNullOrEmpty(fileExtension) ? ".jpeg" : fileExtension)}";
                // The same extension rule as the patient uploads applies, checked on the GUID name
                // with its extension or the .jpeg default.
                if (!IsImageOrPdf(fileExtensionNames))
                {
                    return new NegotiatedContentResult<string>(HttpStatusCode.UnsupportedMediaType, "File type not allowed", this);
                }

                // Ensure the directory exists
                string uploadsFolder = HttpContext.Current.Server.MapPath(urlPath);
                if (!Directory.Exists(uploadsFolder))
                {
                    Directory.CreateDirectory(uploadsFolder);
                }

                // Combine the directory path and filename for the final save path
                string fileSavePath = Path.Combine(uploadsFolder, fileExtensionNames);

                // Save the file to the server
                try
                {
                    httpPostedFile.SaveAs(fileSavePath);
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, "Error saving file: " + ex.Message);
                }

                DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");

                // The URL is GetBaseUrl followed by the Doctor upload path and the generated name.
                string currentPath = GetBaseUrl() + urlPath + fileExtensionNames;
                string FTP = "";
                try
                {
                    // UploadFile already turns a WebException into its return value, so this catch
                    // sees only other failures, such as a local file that cannot be read.
                    FTP = UploadFile(fileSavePath, urlPath + fileExtensionNames, ftpUserName, ftpPassword, ftpUrlPath);
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, "Error uploading file to FTP: " + ex.Message);
                }

                return Json(new
                {
                    FilePath = fileSavePath,
                    FileName = fileExtensionNames,
                    Path = currentPath,
                    FTP = FTP
                });
            }
            catch (Exception)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, "عفوا .. حدث خطأ أثناء الحفظ", this);
            }
        }

        /// <summary>
        /// Serves as the doctor-folder counterpart of downloadFilePatientFtp: the same folder
        /// check, local cache and FTP fetch, but under Uploaded_Files/Doctor and with
        /// Doctor-prefixed result fields.
        /// </summary>
        [HttpGet]
        [Route("downloadFileDoctorFtp")]
        public IHttpActionResult downloadFileDoctorFtp(string filePath) // get by Ftp;
        {
            string urlTemp = "";
            string fileDoctorsTempFolder = HttpContext.Current.Server.MapPath(@"~/Uploaded_Files/Doctor/");
            if (!Directory.Exists(fileDoctorsTempFolder))
            {
                try
                {
                    var CreateDirectoryInfo = Directory.CreateDirectory(fileDoctorsTempFolder);
                }
                catch
                {
                    fileDoctorsTempFolder = HttpContext.Current.Server.MapPath(@"~/Uploaded_Files/Doctor/");
                    var CreateDirectoryInfo = Directory.CreateDirectory(fileDoctorsTempFolder);
                }

            }
            string doctorsFolder = fileDoctorsTempFolder;
            fileDoctorsTempFolder += filePath;
            var currentPath = GetBaseUrl() + "//Uploaded_Files//Doctor//" + filePath;

            string newFilePath = fileDoctorsTempFolder;
            // Paths that resolve outside the doctor folder get the JSON message with status 200
            // and never reach FTP.
            if (!IsInsideFolder(newFilePath, doctorsFolder))
            {
                return Json(new { msg = "Invalid file path" });
            }
            if (!File.Exists(newFilePath))
            {
                try
                {
                    #region new way

                    #region FTP Server vars
                    DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                    string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                    string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                    string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");
                    string urlPath = @"/Uploaded_Files/Doctor/";
                    string ftpBackPath = $"{ftpUrlPath}{urlPath}{filePath}";
                    ftpBackPath = ftpBackPath.Replace("\\", "/");

                    #endregion
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpBackPath);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                    request.UseBinary = true;

                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream fileStream = new FileStream(newFilePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[2048];
                        int read = stream.Read(buffer, 0, buffer.Length);
                        while (read > 0)
                        {
                            fileStream.Write(buffer, 0, read);
                            read = stream.Read(buffer, 0, buffer.Length);
                        }
                    }

                    #endregion


                    return Json(new
                    {
                        DoctorPath = fileDoctorsTempFolder,
                        DoctorUrl = currentPath,
                        fileDoctorGuid = urlTemp,
                    });
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }
            }
            else
            {
                return Json(new
                {
                    DoctorPath = fileDoctorsTempFolder,
                    DoctorUrl = currentPath,
                    fileDoctorGuid = urlTemp,
                });
            }
        }


        /// <summary>
        /// Downloads a file from the Uploaded_Files/Patient folder on FTP straight into memory and
        /// returns its bytes, without touching local disk. fileNameWithPath is appended to that
        /// folder as given. Configuration lookup and FTP failures are not caught here and reach the
        /// caller.
        /// </summary>
        public byte[] DownloadStreamFile(string fileNameWithPath)
        {
            int bytesRead = 0;
            var buffer = new byte[2048];

            byte[] data = null;


            DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
            string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
            string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
            string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");

            string urlPath = @"/Uploaded_Files/Patient/";
            string ftpBackPath = $"{ftpUrlPath}{urlPath}";
            ftpBackPath = ftpBackPath.Replace("\\", "/");


            var request = (FtpWebRequest)FtpWebRequest.Create(ftpBackPath + fileNameWithPath);
            request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            using (var response = request.GetResponse())
            using (var inputStream = response.GetResponseStream())
            using (var targetStream = new System.IO.MemoryStream())
            {

                // The loop reads in 2048-byte chunks until Read returns 0, then copies the
                // buffered data out as one array.
                while (true)
                {
                    bytesRead = inputStream.Read(buffer, 0, buffer.Length);

                    if (bytesRead == 0)
                        break;
                    targetStream.Write(buffer, 0, bytesRead);
                }

                data = targetStream.ToArray();
            }

            return data;

        }

        /// <summary>
        /// Caches a file into MobileReports. The name must stay inside that folder, and an existing
        /// local file is returned at once. Otherwise the file is fetched from
        /// Uploaded_Files/Patient on the FTP server and written into MobileReports under the same
        /// relative name.
        /// </summary>
        [HttpGet]
        [Route("GetFilePath")]
        // mobile report - Radiology
        public IHttpActionResult GetFilePath(string filePath) // get by Ftp;
        {
            string urlTemp = "";
            string filePatientsTempFolder = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
            if (!Directory.Exists(filePatientsTempFolder))
            {
                try
                {
                    var CreateDirectoryInfo = Directory.CreateDirectory(filePatientsTempFolder);
                }
                catch
                {
                    filePatientsTempFolder = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                    var CreateDirectoryInfo = Directory.CreateDirectory(filePatientsTempFolder);
                }

            }
            string reportsFolder = filePatientsTempFolder;
            filePatientsTempFolder += filePath;
            var currentPath = GetBaseUrl() + "//MobileReports//" + filePath;

            string newFilePath = filePatientsTempFolder;
            // A name that resolves outside MobileReports is refused with a JSON message and status
            // 200.
            if (!IsInsideFolder(newFilePath, reportsFolder))
            {
                return Json(new { msg = "Invalid file path" });
            }
            if (!File.Exists(newFilePath))
            {
                try
                {
                    #region new way

                    try
                    {
                        var host = (FtpWebRequest)WebRequest.Create("ftp://ftp.clinic.example:21/Patient");

                        host.Method = WebRequestMethods.Ftp.DownloadFile;
                        host.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                        host.UseBinary = true;
                    }
                    catch (Exception ex)
                    {
                        return Json(new { msg = "error in ftpUrl", exMessage = ex.Message });

                    }

                    // The same row positions as in the upload actions supply host, user name and
                    // password.
                    DataTable dtFtpBranch = dal.ExecuteQueryStoredProcedure("[Mob].[usp_FTP_Branch_Select]");
                    string ftpUserName = dtFtpBranch.Rows[9].Field<string>("CONFIG_VALUE");
                    string ftpPassword = dtFtpBranch.Rows[10].Field<string>("CONFIG_VALUE");
                    string ftpUrlPath = dtFtpBranch.Rows[8].Field<string>("CONFIG_VALUE");

                    string urlPath = @"/Uploaded_Files/Patient/";
                    string ftpBackPath = $"{ftpUrlPath}{urlPath}";
                    ftpBackPath = ftpBackPath.Replace("\\", "/");
                    var fileFtpBackPath = $"{ftpBackPath}/{filePath}";


                    #endregion


                    var request = (FtpWebRequest)FtpWebRequest.Create(fileFtpBackPath);

                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                    request.UseBinary = true;

                    // The downloaded bytes go into MobileReports, so later calls for the same name
                    // are answered from disk.
                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream fileStream = new FileStream(newFilePath, FileMode.Create))
                    {
                        byte[] buffer2 = new byte[2048];
                        int read = stream.Read(buffer2, 0, buffer2.Length);
                        while (read > 0)
                        {
                            fileStream.Write(buffer2, 0, read);
                            read = stream.Read(buffer2, 0, buffer2.Length);
                        }
                    }


                    return Json(new
                    {
                        MobileReportsPath = filePatientsTempFolder,
                        MobileReportsUrl = currentPath,
                        filePatientGuid = urlTemp,
                    });
                }
                catch (Exception ex)
                {
                    // Errors while fetching return 500 with the exception message.
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }
            }
            else
            {
                return Json(new
                {
                    MobileReportsPath = filePatientsTempFolder,
                    MobileReportsUrl = currentPath,
                    filePatientGuid = urlTemp,
                });
            }


        }









        /// <summary>
        /// Exports the patient's visit data for one entry date and doctor as a PDF. An empty result
        /// returns the JSON string "No data exists" with status 200 instead of a file. The layout
        /// file is PatientVisitNoDetails followed by the branch id and .repx in the Ar or En
        /// folder, so branch 7 uses PatientVisitNoDetails7.repx. The class layout is kept if that
        /// file cannot be loaded.
        /// </summary>
        [HttpPost]
        [Route("PatientVisitNoDetailsReport")]
        // this function for PatientVisitNoDetail Pdf
        public IHttpActionResult PatientVisitNoDetailsReport(bool IslangArabic, string PatientCode, string DoctorCode, string EntryDate, long BranchId, string BranchName, long OrgId, string DoctorNotes, decimal? Fk_Diag_HD_Code)
        {
            try
            {

                Reports.DataSet_PatientVisitData ds;
                Reports.DataSet_PatientVisitDataTableAdapters.spGetPatient_All_Visit_DateTableAdapter spGetPatient_All_Visit_Date;
                {
                    ds = new Reports.DataSet_PatientVisitData();
                    ds.Clear();
                    // Relaxed constraints let the visit table accept rows that do not fit its
                    // typed schema.
                    ds.EnforceConstraints = false;
                    spGetPatient_All_Visit_Date = new Reports.DataSet_PatientVisitDataTableAdapters.spGetPatient_All_Visit_DateTableAdapter();
                    try
                    {
                        // Fill arguments after the table are patient code, branch, entry date,
                        // doctor code, diagnosis header code and organisation, then three nulls.
                        spGetPatient_All_Visit_Date.Fill(ds.spGetPatient_All_Visit_Date, PatientCode, BranchId, EntryDate, DoctorCode, Fk_Diag_HD_Code, OrgId, null, null, null);
                        var dt = ds.spGetPatient_All_Visit_Date;
                        if (dt.Rows.Count <= 0)
                        {
                            return Json("No data exists");
                        }

                    }
                    catch (Exception ex)
                    {

                        return Content(HttpStatusCode.InternalServerError, ex.Message);
                    }

                    string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/");
                    string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/");

                    string currentLayout = IslangArabic == true ? arbicLayoutPath : englishLayoutPath;

                    Reports.Layout.Report_PatientVisitNoDetails ReportResult = new Reports.Layout.Report_PatientVisitNoDetails();

                    try
                    {
                        ReportResult.LoadLayout(currentLayout + "PatientVisitNoDetails" + BranchId + ".repx");

                    }
                    catch { }
                    // The layout reads branch, organisation, doctor note and branch name from
                    // report parameters rather than from the dataset, so these names have to match
                    // the parameters defined in the report.
                    ReportResult.Parameters["Branch_Id"].Value = BranchId;
                    ReportResult.Parameters["Org_Id"].Value = OrgId;
                    ReportResult.Parameters["DocNote"].Value = DoctorNotes;
                    ReportResult.Parameters["BranchName"].Value = BranchName;

                    ReportResult.DataSource = ds.spGetPatient_All_Visit_Date;
                    ReportResult.DataMember = ds.spGetPatient_All_Visit_Date.TableName;

                    var stream = new MemoryStream();
                    ReportResult.SaveLayout(stream);
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string text = reader.ReadToEnd();
                    }

                    var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };
                    try
                    {
                        // A failure while building pages, for example from a layout expression,
                        // returns 500 before the folder or file is touched.
                        ReportResult.CreateDocument();
                    }
                    catch (Exception ex)
                    {
                        return Content(HttpStatusCode.InternalServerError, ex.Message);
                    }

                    string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                    if (!Directory.Exists(FileName))
                    {
                        try
                        {
                            var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                        }
                        catch
                        {
                            FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                            var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                        }
                    }
                    // A random non-negative int forms the file name, so separate exports of the
                    // same visit usually get different names. The same value is reused in the URL
                    // so both refer to one file.
                    Random rnd = new Random();
                    // Generate a random number.
                    Int32 value = rnd.Next();
                    FileName = FileName + "PatientVisitNoDetails" + value + ".pdf";
                    ReportResult.ExportToPdf(FileName);
                    string currentPath = GetBaseUrl() + "//MobileReports//PatientVisitNoDetails" + value + ".pdf";

                    return Json(new { Path = FileName, Url = currentPath });
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }




        /// <summary>
        /// Exports radiology results over a date range. Here RLang true selects ReportRadiologyAR
        /// and the Ar layout folder, the reverse of the Lang flag in ExportLabResult. A per-branch
        /// layout, ReportRadiology followed by the branch id and .repx, replaces the class layout
        /// when it loads.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ExportRadiology(DateTime RFromDate, DateTime RToDate, bool RLang, string RPatientCode, decimal RDiag_HD_Code, long org, long branch)
        {

            try
            {
                DevExpress.XtraReports.UI.XtraReport Report = new DevExpress.XtraReports.UI.XtraReport();


                string LabResultLayout1thType = "";
                if (RLang == true)
                {
                    Report = new Reports.Layout.ReportRadiologyAR();
                    LabResultLayout1thType = "ReportRadiologyAR";
                }
                else
                {

                    Report = new Reports.Layout.ReportRadiologyEN();
                    LabResultLayout1thType = "ReportRadiologyEN";

                }


                string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/");
                string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/");

                string currentLayout = RLang == true ? arbicLayoutPath : englishLayoutPath;
                try
                {
                    Report.LoadLayout(currentLayout + "ReportRadiology" + branch + ".repx");

                }
                catch { }

                Reports.RadDataSet RadResult = new Reports.RadDataSet();
                Reports.RadDataSetTableAdapters.spRPTRadResult_MobileTableAdapter spRPTRadResult_Mobile = new Reports.RadDataSetTableAdapters.spRPTRadResult_MobileTableAdapter();
                try
                {
                    // Fill arguments are the date range, branch, organisation, a null, patient
                    // code and diagnosis header code. Unlike the lab result fill, there is no
                    // language flag.
                    spRPTRadResult_Mobile.Fill(RadResult.spRPTRadResult_Mobile, Convert.ToDateTime(RFromDate), Convert.ToDateTime(RToDate),
                                        branch,
                                        org,
                                        null,
                                        RPatientCode, RDiag_HD_Code);
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }

                Report.DataSource = RadResult.spRPTRadResult_Mobile;
                Report.DataMember = RadResult.spRPTRadResult_Mobile.TableName;
                var stream = new MemoryStream();
                Report.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };


                Report.CreateDocument();
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }

                }
                // The PDF name is the chosen class name, patient code and RFromDate as
                // day-month-year, so repeated exports with the same inputs write to one file.
                FileName = FileName + Path.GetFileName(LabResultLayout1thType + "_" + RPatientCode + $"_{RFromDate.ToString("dd-MM-yyyy")}" + ".pdf");
                Report.ExportToPdf(FileName);
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(LabResultLayout1thType + "_" + RPatientCode + $"_{RFromDate.ToString("dd-MM-yyyy")}" + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        /// <summary>
        /// Uses the same flow as PatientVisitNoDetailsReport, but with the Report_PatientVisit
        /// class and a VisitDetails layout file and PDF name prefix.
        /// </summary>
        [HttpPost]
        // this function for PatientVisit Pdf [OtherResult]

        public IHttpActionResult Report_PatientVisit(bool IslangArabic, string PatientCode, string DoctorCode, string EntryDate, long BranchId, string BranchName, long OrgId, string DoctorNotes, decimal? Fk_Diag_HD_Code)
        {
            try
            {

                Reports.DataSet_PatientVisitData ds;
                Reports.DataSet_PatientVisitDataTableAdapters.spGetPatient_All_Visit_DateTableAdapter spGetPatient_All_Visit_Date;
                {
                    ds = new Reports.DataSet_PatientVisitData();
                    ds.Clear();
                    ds.EnforceConstraints = false;
                    spGetPatient_All_Visit_Date = new Reports.DataSet_PatientVisitDataTableAdapters.spGetPatient_All_Visit_DateTableAdapter();
                    try
                    {
                        spGetPatient_All_Visit_Date.Fill(ds.spGetPatient_All_Visit_Date, PatientCode, BranchId, EntryDate, DoctorCode, Fk_Diag_HD_Code, OrgId, null, null, null);
                        var dt = ds.spGetPatient_All_Visit_Date;
                        if (dt.Rows.Count <= 0)
                        {
                            return Json("No data exists");
                        }

                    }
                    catch (Exception ex)
                    {

                        return Content(HttpStatusCode.InternalServerError, ex.Message);
                    }

                    string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/");
                    string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/");

                    string currentLayout = IslangArabic == true ? arbicLayoutPath : englishLayoutPath;

                    Reports.Layout.Report_PatientVisit ReportResult = new Reports.Layout.Report_PatientVisit();

                    try
                    {
                        // For branch 7 this looks for VisitDetails7.repx in the chosen language
                        // folder.
                        ReportResult.LoadLayout(currentLayout + "VisitDetails" + BranchId + ".repx");

                    }
                    catch { }
                    ReportResult.Parameters["Branch_Id"].Value = BranchId;
                    ReportResult.Parameters["Org_Id"].Value = OrgId;
                    ReportResult.Parameters["DocNote"].Value = DoctorNotes;
                    ReportResult.Parameters["BranchName"].Value = BranchName;

                    ReportResult.DataSource = ds.spGetPatient_All_Visit_Date;
                    ReportResult.DataMember = ds.spGetPatient_All_Visit_Date.TableName;

                    var stream = new MemoryStream();
                    ReportResult.SaveLayout(stream);
                    stream.Position = 0;
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string text = reader.ReadToEnd();
                    }

                    var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };
                    try
                    {
                        ReportResult.CreateDocument();
                    }
                    catch (Exception ex)
                    {
                        return Content(HttpStatusCode.InternalServerError, ex.Message);
                    }

                    string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                    if (!Directory.Exists(FileName))
                    {
                        try
                        {
                            var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                        }
                        catch
                        {
                            FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                            var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                        }
                    }
                    Random rnd = new Random();
                    // Generate a random number.
                    Int32 value = rnd.Next();
                    FileName = FileName + "VisitDetails" + value + ".pdf";
                    ReportResult.ExportToPdf(FileName);
                    string currentPath = GetBaseUrl() + "//MobileReports//VisitDetails" + value + ".pdf";

                    return Json(new { Path = FileName, Url = currentPath });
                }
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        /// <summary>
        /// Returns the chronic disease rows for one patient wrapped in a data property. A database
        /// error becomes 409 with the exception message.
        /// </summary>
        [HttpGet]
        [Route("patientChronicDisease")]
        public IHttpActionResult patientChronicDisease(string Patient_Code)
        {
            try
            {
                var response = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_patient_ChronicDisease_Select]", new SqlParameter[]
                {
                    new SqlParameter
                    {
                        ParameterName="@Patient_Code",
                        Value=Patient_Code
                    }
                });

                return Json(new
                {
                    data = response
                });
            }
            catch (Exception ex)
            {
                return new NegotiatedContentResult<string>(HttpStatusCode.Conflict, ex.Message, this);
            }
        }


        #region GetEmergencyDetail
        [HttpGet]
        [Route("GetEmergency_Detail")]
        public IHttpActionResult GetEmergency_Detail(long BranchId, long org, string Patient_Code, string DoctorCode)
        {
            var dt = dal.ExecuteQueryStoredProcedure("[Plus].[Usp_GetTrnEmergency_Detail1]", new SqlParameter[]
            {
                 new SqlParameter
                 {
                    ParameterName="@Fk_Branch_ID",
                    Value=BranchId
                 },
                 new SqlParameter
                 {
                    ParameterName="@Patient_Code",
                    Value=Patient_Code
                 },
                 new SqlParameter
                 {
                    ParameterName="@DoctorCode",
                    Value=DoctorCode
                 },
                 new SqlParameter
                 {
                    ParameterName="@Fk_Company_ID",
                    Value=org
                 },
            });

            return Json(new
            {
                data = dt
            });
        }
        #endregion

        #region GetDiagnosisDetail
        /// <summary>
        /// Returns diagnosis detail rows for a patient and doctor in a branch, with the same
        /// uncaught error behavior as GetEmergency_Detail.
        /// </summary>
        [HttpGet]
        [Route("GetDiagnosis_Detail")]
        public IHttpActionResult GetDiagnosis_Detail(long BranchId, string Patient_Code, string DoctorCode)
        {
            var dataTable = dal.ExecuteQueryStoredProcedure("[Plus].[spGetTrnDiagnosis_Detail1]", new SqlParameter[]
            {
                 new SqlParameter
                 {
                    ParameterName="@BranchID",
                    Value=BranchId
                 },
                 new SqlParameter
                 {
                    ParameterName="@Patient_Code",
                    Value=Patient_Code
                 },
                 new SqlParameter
                 {
                    ParameterName="@DoctorCode",
                    Value=DoctorCode
                 },
            });


            return Json(new
            {
                data = dataTable
            });
        }

        #endregion




        #region getDoctorPrescriptionJson
        /// <summary>
        /// Tells the caller whether ExportDoctorPrescriptionJson has already produced a
        /// prescription PDF for this patient, diagnosis and branch. It rebuilds the same file name
        /// and reports File.Exists as Exit, returning the path and URL either way. No PDF is
        /// generated here; the folder is only created if missing.
        /// </summary>
        [HttpGet]
        [Route("getDoctorPrescriptionJson")]
        public IHttpActionResult getDoctorPrescriptionJson(long branchID, string PatientCode, string DiagHdCode)
        {
            try
            {
                string PRLayout1thType = "DoctorPrescriptionJson";
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");

                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                }
                // This name must match the one ExportDoctorPrescriptionJson writes, or Exit would
                // never become true.
                FileName = FileName + Path.GetFileName(PRLayout1thType + "_" + PatientCode + "_" + DiagHdCode + "_" + branchID + ".pdf");
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(PRLayout1thType + "_" + PatientCode + "_" + DiagHdCode + "_" + branchID + ".pdf");

                if (File.Exists(FileName))
                {
                    return Json(new { Path = FileName, Url = currentPath, Exit = true });

                }
                else
                {
                    return Json(new { Path = FileName, Url = currentPath, Exit = false });

                }

            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }




        /// <summary>
        /// Renders a prescription from the request body rather than from the database, with PRLang
        /// true choosing the Ar layout folder. After the per-branch DoctorPrescriptionJson layout
        /// loads, each ObjectDataSource whose DataSource is the PrescriptionRequestJson type is
        /// rebound to the posted instance. The file name matches the one getDoctorPrescriptionJson
        /// checks, so a later export for the same patient, diagnosis and branch overwrites the
        /// earlier PDF.
        /// </summary>
        [HttpPost]
        [Route("ExportDoctorPrescriptionJson")]
        public IHttpActionResult ExportDoctorPrescriptionJson(
    [FromBody] PrescriptionRequestJson PrescriptionRequest,
    [FromUri] bool PRLang,
    [FromUri] long branch,
    [FromUri] string DiagHdCode)
        {
            try
            {

                DevExpress.XtraReports.UI.XtraReport Report = new DevExpress.XtraReports.UI.XtraReport();
                string PRLayout1thType = "";
                Report = new Reports.Layout.prescriptionReportJson();
                PRLayout1thType = "DoctorPrescriptionJson";

                string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/");
                string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/");

                string currentLayout = PRLang == true ? arbicLayoutPath : englishLayoutPath;
                try
                {
                    Report.LoadLayout(currentLayout + "DoctorPrescriptionJson" + branch + ".repx");
                }
                catch { }

                try
                {
                    // Any failure while rebinding is discarded, and the report then renders with
                    // whatever data source the layout defines.
                    var dataSources = DevExpress.XtraReports.DataSourceManager.GetDataSources<DevExpress.DataAccess.ObjectBinding.ObjectDataSource>(Report, false);
                    foreach (var objectDS in dataSources)
                    {
                        var objType = objectDS.DataSource as Type;
                        if (objType != null && objType == typeof(PrescriptionRequestJson))
                        {
                            // Clearing Constructor makes the data source use the assigned object
                            // as is, instead of creating a new PrescriptionRequestJson.
                            objectDS.Constructor = null;
                            objectDS.DataSource = PrescriptionRequest;
                        }
                    }
                }
                catch { }

                var stream = new MemoryStream();
                Report.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };

                Report.CreateDocument();
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");

                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }

                }
                // A missing request body leaves PrescriptionRequest null, which throws here and
                // returns 500 after the document has already been built.
                FileName = FileName + Path.GetFileName(PRLayout1thType + "_" + PrescriptionRequest.PatientCode + "_" + DiagHdCode + "_" + branch + ".pdf");
                Report.ExportToPdf(FileName);
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(PRLayout1thType + "_" + PrescriptionRequest.PatientCode + "_" + DiagHdCode + "_" + branch + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Exports prescription details from the pharmacy procedure over a date range; PRLang true
        /// selects DoctorPrescriptionAR and the Ar folder. A per-branch DoctorPrescription layout
        /// replaces the class layout when it loads. The PDF name places the branch id before
        /// PRFromDate as day-month-year.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ExportDoctorPrescription(DateTime PRFromDate, DateTime PRToDate, bool PRLang, string PRPatientCode, decimal PRDiag_HD_Code, long org, long branch)
        {

            try
            {
                DevExpress.XtraReports.UI.XtraReport Report = new DevExpress.XtraReports.UI.XtraReport();


                string PRLayout1thType = "";
                if (PRLang == true)
                {
                    Report = new Reports.Layout.DoctorPrescriptionAR();
                    PRLayout1thType = "DoctorPrescriptionAR";
                }
                else
                {

                    Report = new Reports.Layout.DoctorPrescriptionEN();
                    PRLayout1thType = "DoctorPrescriptionEN";

                }


                string arbicLayoutPath = HostingEnvironment.MapPath($"~/Layout/Ar/");
                string englishLayoutPath = HostingEnvironment.MapPath($"~/Layout/En/");

                string currentLayout = PRLang == true ? arbicLayoutPath : englishLayoutPath;

                try
                {
                    Report.LoadLayout(currentLayout + "DoctorPrescription" + branch + ".repx");

                }
                catch { }

                Reports.DoctorPrescriptionDataSet DocResult = new Reports.DoctorPrescriptionDataSet();
                Reports.DoctorPrescriptionDataSetTableAdapters.spGetTrnPharmacy_Detail_MobileTableAdapter spGetTrnPharmacy_Detail_Mobile = new Reports.DoctorPrescriptionDataSetTableAdapters.spGetTrnPharmacy_Detail_MobileTableAdapter();
                try
                {
                    // Fill arguments mirror the radiology export: date range, branch,
                    // organisation, a null, patient code and diagnosis header code.
                    spGetTrnPharmacy_Detail_Mobile.Fill(DocResult.spGetTrnPharmacy_Detail_Mobile, Convert.ToDateTime(PRFromDate), Convert.ToDateTime(PRToDate),
                                        branch,
                                        org,
                                        null,
                                        PRPatientCode, PRDiag_HD_Code);
                }
                catch (Exception ex)
                {
                    return Content(HttpStatusCode.InternalServerError, ex.Message);
                }

                Report.DataSource = DocResult.spGetTrnPharmacy_Detail_Mobile;
                Report.DataMember = DocResult.spGetTrnPharmacy_Detail_Mobile.TableName;
                var stream = new MemoryStream();
                Report.SaveLayout(stream);
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    string text = reader.ReadToEnd();
                }

                var pdfExportOptionsx = new PdfExportOptions { PdfACompatibility = PdfACompatibility.PdfA2b };


                Report.CreateDocument();
                string FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                if (!Directory.Exists(FileName))
                {
                    try
                    {
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }
                    catch
                    {
                        FileName = System.Web.HttpContext.Current.Server.MapPath("~/MobileReports/");
                        var CreateDirectoryInfo = Directory.CreateDirectory(FileName);
                    }

                }
                FileName = FileName + Path.GetFileName(PRLayout1thType + "_" + PRPatientCode + "_" + branch + "_" + PRFromDate.ToString("dd-MM-yyyy") + ".pdf");
                Report.ExportToPdf(FileName);
                string currentPath = GetBaseUrl() + "//MobileReports//" + Path.GetFileName(PRLayout1thType + "_" + PRPatientCode + "_" + branch + "_" + PRFromDate.ToString("dd-MM-yyyy") + ".pdf");

                return Json(new { Path = FileName, Url = currentPath });
            }
            catch (Exception ex)
            {
                return Content(HttpStatusCode.InternalServerError, ex.Message);
            }
        }


        /// <summary>
        /// Returns true when the path lies under MobileReports or Uploaded_Files, including their
        /// subfolders such as Uploaded_Files/Patient and Uploaded_Files/Doctor.
        /// </summary>
        private static bool IsInAppFolders(string path)
        {
            return IsInsideFolder(path, HostingEnvironment.MapPath("~/MobileReports/"))
                || IsInsideFolder(path, HostingEnvironment.MapPath("~/Uploaded_Files/"));
        }

        /// <summary>
        /// Decides by extension only, through MimeMapping: a name ending in .png or .pdf passes,
        /// while an unknown extension maps to application/octet-stream and fails. The file contents
        /// are not inspected.
        /// </summary>
        private static bool IsImageOrPdf(string fileName)
        {
            string fileMime = MimeMapping.GetMimeMapping(fileName);
            return fileMime.StartsWith("image/") || fileMime == "application/pdf";
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, so .. segments are resolved before
        /// comparing. The base gets exactly one trailing separator, so C:\site\MobileReports
        /// matches C:\site\MobileReports\a.pdf but not C:\site\MobileReportsOld\a.pdf, nor the
        /// folder path itself. The comparison ignores case, and any exception from an invalid or
        /// null path yields false.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            try
            {
                string fullBase = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the absolute URL of the application root from the current request: scheme, host
        /// with any non-default port, and the virtual directory with a trailing slash. The result
        /// ends in /clinic/ for an app under /clinic and in a single slash for one at the site
        /// root. Callers append folder and file names to it.
        /// </summary>
        public string GetBaseUrl()
        {
            HttpRequest request = HttpContext.Current.Request;
            string appUrl = HttpRuntime.AppDomainAppVirtualPath;

            // The root virtual path is already "/", so the slash is added only for applications in
            // a subdirectory.
            if (appUrl != "/")
                appUrl += "/";

            string baseUrl = string.Format("{0}://{1}{2}", request.Url.Scheme, request.Url.Authority, appUrl);
            return baseUrl;
        }

    }
}
