/*
 * Starts the service with start.sh --reset before the tests of the "api" collection, stops it with
 * start.sh stop afterwards, and gives those tests blocking HTTP helpers. Every test class marked
 * [Collection("api")] shares this one fixture, so they all use the same running service, data and
 * HttpClient. Get and GetText throw on a non-success status. Send and PostJson hand back the
 * response whatever its status.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MitaRen.Tests
{
    /// <summary>Starts the program as the README does (start.sh) and stops it after the tests.</summary>
    public class ApiFixture : IDisposable
    {
        /// <summary>
        /// Computed once, when the type is first used; other test classes build file paths from it.
        /// </summary>
        public static readonly string Root = FindRoot();
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(3) };

        public ApiFixture()
        {
            // A nonzero exit of the script fails the fixture, so no test of the collection runs.
            if (Run("start.sh --reset") != 0) throw new Exception("start.sh failed");
        }

        public void Dispose()
        {
            Run("start.sh stop");
        }

        static int Run(string args)
        {
            var p = Process.Start(new ProcessStartInfo("bash", args) { WorkingDirectory = Root, UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        }

        static string FindRoot()
        {
            // Walks up from the folder of the test binaries to the first ancestor that holds
            // start.sh.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent;
            return dir.FullName;
        }

        public string GetText(string path)
        {
            // Blocking wait; a non-success status makes GetStringAsync fail, so routes expected to
            // answer 500 are read through Send or Client.GetAsync instead.
            return Client.GetStringAsync(path).Result;
        }

        public JToken Get(string path)
        {
            return JToken.Parse(GetText(path));
        }

        public HttpResponseMessage PostJson(string path, object body)
        {
            // A string body is sent as it is, so Order's "" posts an empty JSON body; any other
            // object is serialized with Newtonsoft.Json.
            var json = body as string ?? Newtonsoft.Json.JsonConvert.SerializeObject(body);
            return Client.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json")).Result;
        }

        /// <summary>Status and body of a GET (body == null) or a JSON POST, whatever the status.</summary>
        public (HttpStatusCode, string) Send(string path, object body = null)
        {
            var res = body == null ? Client.GetAsync(path).Result : PostJson(path, body);
            return (res.StatusCode, res.Content.ReadAsStringAsync().Result);
        }

        public JToken Post(string path, object body)
        {
            // Parses the body whatever the status, so a response body that is not JSON throws
            // here.
            return JToken.Parse(PostJson(path, body).Content.ReadAsStringAsync().Result);
        }
    }

    /// <summary>
    /// xUnit creates one ApiFixture for the whole collection and disposes it after the last test;
    /// tests in the same collection do not run in parallel.
    /// </summary>
    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFixture> { }
}
