using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    [Collection("api")]
    public class TababcomTests
    {
        readonly ApiFixture api;
        /// <summary>
        /// Read from disk once per test instance and compared with what the API returns as a JSON
        /// string.
        /// </summary>
        readonly string version = File.ReadAllText(Path.Combine(ApiFixture.Root, "src/Json/Version.json"));

        public TababcomTests(ApiFixture api) { this.api = api; }

        [Fact]
        public void GetMeltalixConfigReturnsTheVersionFile()
        {
            Assert.Equal(version, (string)api.Get("api/Tababcom/getMeltalixConfig"));
        }

        [Fact]
        public void GetApiMeltalixAsksEveryConfiguredServer()
        {
            var res = (JArray)api.Get("api/Tababcom/getApiMeltalix?url=/api/Tababcom/getMeltalixConfig");
            Assert.Single(res);
            // Only the one configured host answers, and that host is this API.
            Assert.Equal("127.0.0.1:8080", (string)res[0]["hostName"]);
            Assert.Equal(version, (string)res[0]["_data"]);
        }

        [Fact]
        public void AFailedFanOutAnswersTheMessageWithoutTheStackTrace()
        {
            var (status, body) = api.Send("api/Tababcom/getApiMeltalix?url=");
            Assert.Equal(500, (int)status);
            // " at " begins each frame of a .NET stack trace, so its absence shows that only the
            // message was returned.
            Assert.DoesNotContain(" at ", body);
        }

        [Fact]
        public void GetApiMeltalixDifferentUrlSkipsHostsNotConfigured()
        {
            var res = (JArray)api.Post("api/Tababcom/getApiMeltalixDifferentUrl", new
            {
                data = new[] {
                    new { hostname = "127.0.0.1:8080", url = "/api/Tababcom/getMeltalixConfig" },
                    new { hostname = "127.0.0.2:9", url = "/api/Tababcom/getMeltalixConfig" } }
            });
            Assert.Single(res);
            Assert.Equal(version, (string)res[0]["_data"]);
        }

        [Fact]
        public void PostApiMeltalixPostsTheBodyToEveryServer()
        {
            var res = (JArray)api.Post("api/Tababcom/postApiMeltalix", new
            {
                url = "/api/Tababcom/getApiMeltalixDifferentUrl",
                data = new[] { new { hostname = "127.0.0.1:8080", url = "/api/Tababcom/getMeltalixConfig" } }
            });
            Assert.Equal("127.0.0.1:8080", (string)res[0]["hostName"]);
            // The posted body is handed on to getApiMeltalixDifferentUrl, whose own array of rows
            // becomes this server's _data, hence the two levels of _data.
            Assert.Equal(version, (string)res[0]["_data"][0]["_data"]);
        }
    }
}
