/*
 * Exercises a running site over HTTP: one test checks that the root page returns the form, and
 * three post an empty JSON body to service operations through a shared helper. The helper also
 * checks that the six employees come back with the expected IDs and names, in order, and each test
 * then asserts on other fields of the returned "d" array.
 */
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
        /// <summary>
        /// A relative path such as "DataService.svc/..." keeps the last segment of BaseAddress only
        /// if that address ends with a slash, so SITE_URL should end with one.
        /// </summary>
        static readonly HttpClient client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/")
        };

        static readonly string[] names = { "张三", "李四", "王五", "赵六", "尤七", "马八" };
        static readonly string[] cities = { "合肥", "天津", "上海", "北京", "武汉", "海口" };

        /// <summary>
        /// Each caller gets exactly six rows in a fixed order, or the test fails here.
        /// </summary>
        static async Task<JsonElement[]> Call(string operation)
        {
            var body = new StringContent("{}", Encoding.UTF8, "application/json");
            var response = await client.PostAsync("DataService.svc/" + operation, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var json = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
            var list = json.RootElement.GetProperty("d").EnumerateArray().ToArray();
            // The sequences are compared element by element, so any extra, missing or reordered
            // row fails.
            Assert.Equal(Enumerable.Range(1, 6), list.Select(e => e.GetProperty("EmployeeID").GetInt32()));
            Assert.Equal(names, list.Select(e => e.GetProperty("EmployeeName").GetString()));
            return list;
        }

        [Fact]
        public async Task RootServesThePageWithForm1()
        {
            var response = await client.GetAsync("");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<form method=\"post\" action=\"Default.aspx\" id=\"form1\">", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task EmployeeListIsFixedWithOneNegativePay()
        {
            var list = await Call("GetEmployeeList");
            Assert.Equal(new[] { 1000, 1500, 2000, -800, 2100, 2300 }, list.Select(e => e.GetProperty("Salary").GetInt32()));
            Assert.Equal(cities, list.Select(e => e.GetProperty("City").GetString()));
            // GetProperty throws if Cost is absent, so the key must be present with a null value.
            Assert.All(list, e => Assert.Equal(JsonValueKind.Null, e.GetProperty("Cost").ValueKind));
        }

        [Fact]
        public async Task DynamicListDrawsPayBetween500And2999()
        {
            var list = await Call("GetEmployeeDynamicList");
            // InRange includes both ends, so 500 and 2999 both pass.
            Assert.All(list, e => Assert.InRange(e.GetProperty("Salary").GetInt32(), 500, 2999));
            Assert.Equal(cities, list.Select(e => e.GetProperty("City").GetString()));
            Assert.All(list, e => Assert.Equal(JsonValueKind.Null, e.GetProperty("Cost").ValueKind));
        }

        [Fact]
        public async Task MultiSeriesListHoldsTwoCostsAndNoCity()
        {
            var list = await Call("GetMultiSeriesEmployeeList");
            // GetArrayLength throws unless Cost is a JSON array.
            Assert.All(list, e => Assert.Equal(2, e.GetProperty("Cost").GetArrayLength()));
            Assert.All(list, e => Assert.Equal(JsonValueKind.Null, e.GetProperty("City").ValueKind));
            // list[3] is the fourth employee, whose pay is -800 in the fixed list but 800 here.
            Assert.Equal(800, list[3].GetProperty("Salary").GetInt32());
        }
    }
}
