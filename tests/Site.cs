global using System.Net;
global using System.Text.RegularExpressions;
global using Xunit;

namespace LIBRARYMVC.Tests
{
    // One browser session (its own cookies) against the application that test.sh started.
    public class Site
    {
        readonly HttpClient client;
        readonly CookieContainer cookies = new CookieContainer();

        public Site(bool followRedirects = true)
        {
            var handler = new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = followRedirects };
            client = new HttpClient(handler) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
        }

        // As when the server session has run out while the sign-in cookie is still good.
        public void ForgetSession() => cookies.GetCookies(client.BaseAddress)["ASP.NET_SessionId"].Expired = true;

        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        // The id in the first link to action that follows text on the same line of page.
        public static string Id(string page, string text, string action) => Regex.Match(page, Regex.Escape(text) + ".*?" + action + "/(\\d+)").Groups[1].Value;

        public Task<HttpResponseMessage> Send(string path, params string[] fields)
        {
            if (fields.Length == 0) return client.GetAsync(path);
            var pairs = Enumerable.Range(0, fields.Length / 2).Select(i => new KeyValuePair<string, string>(fields[2 * i], fields[2 * i + 1]));
            return client.PostAsync(path, new FormUrlEncodedContent(pairs));
        }

        public async Task<string> Page(string path, params string[] fields) => WebUtility.HtmlDecode(await (await Send(path, fields)).Content.ReadAsStringAsync());

        public static async Task<Site> Admin(string user = "admin", string password = "admin")
        {
            var site = new Site();
            await site.Send("AdminLogin/Login", "USER", user, "PASSWORD", password);
            return site;
        }

        // Registers a member whose mail is name@x and password p, and signs it in.
        public static async Task<Site> Member(string name)
        {
            var site = new Site();
            await site.Send("Register/Record", "NAME", name, "SURNAME", "S", "MAIL", name + "@x", "USERNAME", name, "PASSWORD", "p", "PHONE", "1", "SCHOOL", "O");
            await site.Send("Login/UserLogin", "MAIL", name + "@x", "PASSWORD", "p");
            return site;
        }
    }
}
