namespace LIBRARYMVC.Tests
{
    public class AdminTests
    {
        [Fact]
        public async Task SignIn()
        {
            var anonymous = await new Site(followRedirects: false).Send("Category");
            Assert.Equal(HttpStatusCode.Redirect, anonymous.StatusCode);
            Assert.StartsWith("/AdminLogin/Login", anonymous.Headers.Location.OriginalString);

            var site = new Site();
            var wrong = await site.Send("AdminLogin/Login", "USER", "admin", "PASSWORD", "wrong");
            Assert.EndsWith("/AdminLogin/Login", wrong.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("name=\"PASSWORD\"", await site.Page("AdminLogin/Login"));

            var good = await site.Send("AdminLogin/Login", "USER", "admin", "PASSWORD", "admin");
            Assert.Equal("/Category", good.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task Categories()
        {
            var site = await Site.Admin();
            string first = Site.Unique("Roman"), second = Site.Unique("Tarih"), renamed = Site.Unique("Şiir");
            await site.Send("Category/CategoryAdd", "NAME", first);
            var list = await site.Page("Category/CategoryAdd", "NAME", second);
            Assert.Contains(first, list);
            Assert.Contains(second, list);

            var id = Site.Id(list, second, "CategoryGet");
            Assert.Contains("value=\"" + second + "\"", await site.Page("Category/CategoryGet/" + id));
            list = await site.Page("Category/CategoryUpdate", "ID", id, "NAME", renamed);
            Assert.Contains(renamed, list);
            Assert.DoesNotContain(second, list);

            list = await site.Page("Category/CategoryDelete/" + id);
            Assert.DoesNotContain(renamed, list);
            Assert.Contains(first, list);
        }
    }
}
