using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Infrastructure
{
    /// <summary>
    /// Sends SMS through the gateways the clinic has accounts with. Each gateway's address is an appSettings value
    /// (Sms4jawalyUrl, SmsGatewayUrl, WelroniaSmsUrl; the BAB address is given by the caller). The int senders answer
    /// the gateway's status code (100 = sent); SMSSendWelronia answers the gateway's reply, or null when it refused.
    /// </summary>
    public static class SMSManagement
    {
        static readonly HttpClient Client = new HttpClient();

        static int StatusCode(HttpResponseMessage response)
        {
            int code;
            return int.TryParse(response.Content.ReadAsStringAsync().Result.Trim(), out code) ? code : 0;
        }

        public static int SMSSendPhone4jawaly(string phone, string message, string userName, string password, string sender)
        {
            var query = new FormUrlEncodedContent(new Dictionary<string, string> {
                { "username", userName }, { "password", password }, { "numbers", phone }, { "message", message },
                { "sender", sender }, { "unicode", "e" }, { "return", "string" } }).ReadAsStringAsync().Result;
            return StatusCode(Client.GetAsync(ConfigurationManager.AppSettings["Sms4jawalyUrl"] + "?" + query).Result);
        }

        public static int SMSSendPhone(string phone, string message, string userName, string password, string sender)
        {
            return StatusCode(Client.PostAsync(ConfigurationManager.AppSettings["SmsGatewayUrl"], new FormUrlEncodedContent(new Dictionary<string, string> {
                { "UserName", userName }, { "Password", password }, { "Numbers", phone }, { "Message", message }, { "Sender", sender } })).Result);
        }

        /// <summary>Posts the message as JSON to the BAB gateway at url; scheduledAt (null = now) is passed on as it is.</summary>
        public static int SendBabSms(string phone, string userName, string message, string password, string sender, string url, string scheduledAt)
        {
            var json = JsonConvert.SerializeObject(new { username = userName, password, sender, mobile = phone, text = message, scheduledAt });
            var response = Client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).Result;
            return (int?)JObject.Parse(response.Content.ReadAsStringAsync().Result)["status"] ?? 0;
        }

        public static string SMSSendWelronia(string mobile, string message)
        {
            var response = Client.PostAsync(ConfigurationManager.AppSettings["WelroniaSmsUrl"], new FormUrlEncodedContent(new Dictionary<string, string> {
                { "mobile", mobile }, { "message", message } })).Result;
            return response.IsSuccessStatusCode ? response.Content.ReadAsStringAsync().Result : null;
        }

        /// <summary>Sends a phone confirmation code (the phone in international form, e.g. 9665...).</summary>
        public static string SendNumber(string phone, string code)
        {
            return SMSSendWelronia(phone, "Clinic Verification Code " + code);
        }
    }
}
