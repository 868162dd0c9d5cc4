namespace LIBRARYMVC.Tests
{
    public class MemberTests
    {
        static string[] Fields(string name, string mail, string username) =>
            new[] { "NAME", name, "SURNAME", "S", "MAIL", mail, "USERNAME", username, "PASSWORD", "p", "PHONE", "1", "SCHOOL", "O" };

        [Fact]
        public async Task ShowCase()
        {
            var admin = await Site.Admin();
            var book = Site.Unique("Kitap");
            var (category, writer) = await LibrarianTests.CategoryAndWriter(admin, book);
            await admin.Send("Book/BookAdd", "NAME", book, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PUBLISHER", "Can");

            var visitor = new Site();
            Assert.Contains(book + "</td><td>" + book + " Yazar</td><td>Can</td>", await visitor.Page("ShowCase"));
            var sent = await visitor.Send("ShowCase", "NAME", "Ali", "MAIL", "ali@x", "SUBJECT", "Soru", "MESSAGE", "Merhaba");
            Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
            Assert.Equal("/ShowCase", sent.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task Registration()
        {
            var name = Site.Unique("uye");
            var site = new Site();
            await site.Send("Register/Record", "NAME", " " + name + " ", "SURNAME", "S", "MAIL", " " + name + "@x ", "USERNAME", name, "PASSWORD", "p", "PHONE", "1", "SCHOOL", "O");
            var signedIn = await site.Send("Login/UserLogin", "MAIL", name + "@x", "PASSWORD", "p");
            Assert.Equal("/Panel", signedIn.RequestMessage.RequestUri.AbsolutePath);
            var admin = await Site.Admin();
            var found = await admin.Page("Member/WriterSearch", "searchString", name);
            Assert.DoesNotContain("value=\"p\"", await admin.Page("Member/MemberGet/" + Site.Id(found, name, "MemberGet")));

            Assert.Contains("Bu e-posta adresi zaten kayıtlı.", await new Site().Page("Register/Record", Fields("A", name + "@x", Site.Unique("u"))));
            Assert.Contains("Bu kullanıcı adı zaten kayıtlı.", await new Site().Page("Register/Record", Fields("A", Site.Unique("m"), name)));
            Assert.Contains("The NAME field is required.", await new Site().Page("Register/Record", Fields("", Site.Unique("m"), Site.Unique("u"))));
        }

        [Fact]
        public async Task SignIn()
        {
            var name = Site.Unique("uye");
            await Site.Member(name);
            var site = new Site();
            Assert.Contains("Geçersiz e-posta veya şifre.", await site.Page("Login/UserLogin", "MAIL", name + "@x", "PASSWORD", "wrong"));
            var good = await site.Send("Login/UserLogin", "MAIL", name + "@x", "PASSWORD", "p");
            Assert.Equal("/Panel", good.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task Panel()
        {
            var name = Site.Unique("uye");
            var site = await Site.Member(name);
            Assert.Contains("Kullanıcı Adı: " + name + ", Okul: O, Telefon: 1, E-posta: " + name + "@x", await site.Page("Panel"));

            await site.Send("Panel", "NAME", "Yeni", "SURNAME", "Ad", "SCHOOL", "İTÜ", "PHOTO", "/foto.png", "PASSWORD", "q");
            var panel = await site.Page("Panel");
            Assert.Contains("<h2>Yeni Ad</h2>", panel);
            Assert.Contains("Okul: İTÜ", panel);
            site.ForgetSession();
            Assert.Contains("<h2>Yeni Ad</h2>", await site.Page("Panel"));

            var loggedOut = await site.Send("Panel/LogOut");
            Assert.Equal("/Login/UserLogin", loggedOut.RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal("/AdminLogin/Login", (await site.Send("Panel")).RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task Messages()
        {
            string sender = Site.Unique("a"), buyer = Site.Unique("b"), subject = Site.Unique("Konu");
            var (from, to, stranger) = (await Site.Member(sender), await Site.Member(buyer), await Site.Member(Site.Unique("c")));
            await from.Send("Messages/NewMessage", "BUYER", buyer + "@x", "SUBJECT", subject, "CONTENTS", "Merhaba");

            var inbox = await to.Page("Messages");
            Assert.Contains(sender + "@x</td><td>" + buyer + "@x</td>", inbox);
            Assert.Contains(subject, await from.Page("Messages/SendMessages"));
            Assert.DoesNotContain(subject, await from.Page("Messages"));

            var id = Site.Id(inbox, sender, "MessageDetail");
            Assert.Contains("Merhaba", await to.Page("Messages/MessageDetail/" + id));
            Assert.Equal(HttpStatusCode.NotFound, (await stranger.Send("Messages/MessageDetail/" + id)).StatusCode);
            to.ForgetSession();
            Assert.Contains(sender + "@x</td><td>" + buyer + "@x</td>", await to.Page("Messages"));
        }
    }
}
