using System.Configuration;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Infrastructure
{
    public static class Shared
    {
        /// <summary>Sends a push message to one device through the push service at appSettings PushUrl; returns its answer.</summary>
        public static string SendPushNotification(string title, string body, string deviceId, object data)
        {
            var json = JsonConvert.SerializeObject(new { to = deviceId, notification = new { title, body }, data });
            using (var client = new HttpClient())
            {
                var response = client.PostAsync(ConfigurationManager.AppSettings["PushUrl"], new StringContent(json, Encoding.UTF8, "application/json")).Result;
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
