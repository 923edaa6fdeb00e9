using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace DataVisualization.Web.Tests
{
    /// <summary>
    /// Calls the running site (start.sh test) over HTTP, at SITE_URL, as a browser or the chart's
    /// script would.
    /// </summary>
    public class SiteTests
    {
        static readonly HttpClient client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/")
        };

        [Fact]
        public async Task RootServesThePageWithForm1()
        {
            var response = await client.GetAsync("");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<form method=\"post\" action=\"Default.aspx\" id=\"form1\">", await response.Content.ReadAsStringAsync());
        }
    }
}
