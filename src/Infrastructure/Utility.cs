/*
 * Normalizes phone numbers to a 966-prefixed form, sends GET and POST requests over plain HTTP to
 * a given host and wraps the JSON reply with that host name, and builds JSON responses for Web API
 * controllers. The methods share no state; each request creates and disposes its own HttpClient.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace MitaRen.Infrastructure
{
    public class Utility
    {

        public static string ReformatPhoneNumber(string phone)
        {
            // เปลี่ยนจาก 966501234567 => 501234567
            // และเปลี่ยนจาก 0966501234567 => 501234567
            // เอา 966 ออกไป
            if (phone.StartsWith("0"))
            {
                // เปลี่ยนจาก 0501234567 => 501234567
                phone = phone.TrimStart(new Char[] { '0' });
            }
            // Trace: "0966501234567" loses its leading zero above, then "966" here, giving
            // "501234567"; phone must not be null, since StartsWith is called on it.
            if (phone.StartsWith("966"))
            {
                // เปลี่ยนจาก 966501234567 => 501234567
                phone = phone.Remove(0, 3);
            }
            // Clears a zero left after the country code, so "9660501234567" also ends as
            // "501234567" before the prefix is added back.
            if (phone.StartsWith("0"))
            {
                // เปลี่ยนจาก 0501234567 => 501234567
                phone = phone.TrimStart(new Char[] { '0' });
            }
            // เปลี่ยนจาก 501234567 => 966501234567
            phone = "966" + phone;
            return phone;
        }


        public static async Task<object> getMethod(string hostName, string url)
        {
            if (!string.IsNullOrEmpty(hostName))
            {
                // url is appended straight after the host with no separator, so it needs its own
                // leading slash.
                var _url = "http://" + hostName.Trim() + url.Trim();
                using HttpClient _client = new HttpClient();
                using var _response = await _client.GetAsync(_url);
                if (_response.IsSuccessStatusCode)
                {
                    var _data = await _response.Content.ReadAsAsync<object>();
                    return new { hostName = hostName, _data = _data };
                }
            }

            // An empty host and a failed status both yield an object without _data, so callers
            // detect failure by its absence.
            return new { hostName = hostName };
        }

        public static async Task<object> postMethod(string hostName, string url, object model)
        {
            if (!string.IsNullOrEmpty(hostName))
            {
                string _url = "http://" + hostName.Trim() + url.Trim();
                var json = JsonConvert.SerializeObject(model);
                using var content = new StringContent(json, Encoding.UTF8, "application/json");
                using var _client = new HttpClient();
                using HttpResponseMessage response = await _client.PostAsync(_url, content);

                var responseString = await response.Content.ReadAsStringAsync();
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsAsync<object>();
                    return new { hostName = hostName, _data = data };
                }
            }

            // Unlike getMethod, failure here returns null rather than an object holding the host
            // name.
            return null;
        }

        public static HttpResponseMessage PrepareRequest(HttpStatusCode HttpStatusCode, string data, ApiController controller)
        {
            var ResponseMessage = controller.Request.CreateResponse(HttpStatusCode);
            // data is sent unchanged, so it must already be JSON text; the controller must have a
            // Request to build the response from.
            ResponseMessage.Content = new StringContent(data, Encoding.UTF8, "application/json");
            return ResponseMessage;
        }
    }
}
