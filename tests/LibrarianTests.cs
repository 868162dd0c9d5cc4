namespace LIBRARYMVC.Tests
{
    public class LibrarianTests
    {
        // Adds a category and a writer and returns their ids.
        internal static async Task<(string category, string writer)> CategoryAndWriter(Site site, string name)
        {
            var categories = await site.Page("Category/CategoryAdd", "NAME", name);
            await site.Send("Writer/WriterAdd", "NAME", name, "SURNAME", "Yazar", "DETAIL", "");
            var writers = await site.Page("Writer");
            return (Site.Id(categories, name, "CategoryGet"), Site.Id(writers, name, "WriterGet"));
        }

        [Fact]
        public async Task Books()
        {
            var site = await Site.Admin();
            string first = Site.Unique("Kitap"), second = Site.Unique("Kitap"), renamed = Site.Unique("Roman");
            var (category, writer) = await CategoryAndWriter(site, Site.Unique("Tür"));
            await site.Send("Book/BookAdd", "NAME", first, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PRINTINGYEAR", "2001", "PUBLISHER", "Can", "PAGE", "120");
            var list = await site.Page("Book/BookAdd", "NAME", second, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PRINTINGYEAR", "2002", "PUBLISHER", "Can", "PAGE", "90");
            Assert.Matches(Regex.Escape(second) + "</td><td>Tür\\w+</td><td>Tür\\w+ Yazar</td><td>2002</td><td>Can</td><td>90</td>", list);

            var id = Site.Id(list, second, "BookGet");
            Assert.Contains("value=\"" + second + "\"", await site.Page("Book/BookGet/" + id));
            list = await site.Page("Book/BookUpdate", "ID", id, "NAME", renamed, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PRINTINGYEAR", "2003", "PUBLISHER", "Can", "PAGE", "91");
            Assert.Contains(renamed + "</td>", list);
            Assert.DoesNotContain(second, list);

            var found = await site.Page("Book/BookSearch", "searchString", first);
            Assert.Contains(first, found);
            Assert.DoesNotContain(renamed, found);

            list = await site.Page("Book/BookDelete/" + Site.Id(list, first, "BookGet"));
            Assert.DoesNotContain(first, list);
            Assert.Contains(renamed, list);
        }

        [Fact]
        public async Task Writers()
        {
            var site = await Site.Admin();
            string name = Site.Unique("Yazar"), book = Site.Unique("Kitap"), other = Site.Unique("Kitap");
            var (category, writer) = await CategoryAndWriter(site, name);
            var (_, otherWriter) = await CategoryAndWriter(site, Site.Unique("Yazar"));
            await site.Send("Book/BookAdd", "NAME", book, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer, "PUBLISHER", "Can");
            await site.Send("Book/BookAdd", "NAME", other, "TBLCATEGORY.ID", category, "TBLWRITER.ID", otherWriter, "PUBLISHER", "Can");

            var books = await site.Page("Writer/WriterBook/" + writer);
            Assert.Contains("<h2>" + name + " Yazar</h2>", books);
            Assert.Contains(book, books);
            Assert.DoesNotContain(other, books);
            Assert.Contains(name, await site.Page("Writer/WriterSearch", "searchString", name));
        }

        [Fact]
        public async Task Members()
        {
            var site = await Site.Admin();
            var names = Enumerable.Range(0, 4).Select(i => Site.Unique("Üye")).ToList();
            foreach (var name in names)
                await site.Send("Member/MemberAdd", "NAME", name, "SURNAME", "S", "MAIL", name + "@x", "USERNAME", name, "PASSWORD", "p", "PHONE", "1", "SCHOOL", "O");

            var first = await site.Page("Member");
            Assert.Equal(3, Regex.Matches(first, "<tr>").Count);
            var pages = Regex.Matches(first, "\\?page=(\\d+)").Select(m => m.Groups[1].Value).ToList();
            Assert.True(pages.Count >= 2);
            var all = string.Concat(await Task.WhenAll(pages.Select(p => site.Page("Member?page=" + p))));
            Assert.All(names, name => Assert.Contains(name, all));

            var found = await site.Page("Member/WriterSearch", "searchString", names[1]);
            Assert.Single(Regex.Matches(found, "<tr>"));
            Assert.Contains(names[1], found);

            var refused = await site.Page("Member/MemberAdd", "NAME", "", "SURNAME", "S", "MAIL", "m@x", "USERNAME", Site.Unique("u"), "PHONE", "1", "SCHOOL", "O");
            Assert.Contains("The NAME field is required.", refused);
        }

        [Fact]
        public async Task Employees()
        {
            var site = await Site.Admin();
            string first = Site.Unique("Ali"), second = Site.Unique("Ayşe"), renamed = Site.Unique("Can");
            await site.Send("Employe/EmployeAdd", "EMPLOYE", first);
            await site.Send("Employe/EmployeAdd", "EMPLOYE", second);
            var found = await site.Page("Employe/EmployeSearch", "searchString", second);
            Assert.DoesNotContain(first, found);

            var list = await site.Page("Employe/EmployeUpdate", "ID", Site.Id(found, second, "EmployeGet"), "EMPLOYE", renamed);
            Assert.Contains(renamed, list);
            Assert.DoesNotContain(second, list);
            list = await site.Page("Employe/EmployeDelete/" + Site.Id(list, first, "EmployeGet"));
            Assert.DoesNotContain(first, list);
        }

        [Fact]
        public async Task Announcements()
        {
            var site = await Site.Admin();
            string first = Site.Unique("Duyuru"), second = Site.Unique("Duyuru"), renamed = Site.Unique("Haber");
            await site.Send("Announcement/NewAnnouncement", "CATEGORY", first, "CONTENT", "İçerik");
            var list = await site.Page("Announcement/NewAnnouncement", "CATEGORY", second, "CONTENT", "İçerik");
            Assert.Contains(first, list);
            var id = Site.Id(list, second, "AnnouncementDetail");
            Assert.Contains("value=\"" + second + "\"", await site.Page("Announcement/AnnouncementDetail/" + id));

            list = await site.Page("Announcement/AnnouncementUpdate", "ID", id, "CATEGORY", renamed, "CONTENT", "Yeni");
            Assert.Contains(renamed + "</td><td>Yeni</td>", list);
            list = await site.Page("Announcement/AnnouncementDelete/" + id);
            Assert.DoesNotContain(renamed, list);
            Assert.Contains(first, list);
        }

        [Fact]
        public async Task InactiveRecordsComeBack()
        {
            var site = await Site.Admin();
            string writer = Site.Unique("Yazar"), employee = Site.Unique("Personel");
            await site.Send("Writer/WriterAdd", "NAME", writer, "SURNAME", "S");
            await site.Send("Employe/EmployeAdd", "EMPLOYE", employee);
            await site.Send("Writer/WriterDelete/" + Site.Id(await site.Page("Writer"), writer, "WriterGet"));
            await site.Send("Employe/EmployeDelete/" + Site.Id(await site.Page("Employe"), employee, "EmployeGet"));
            Assert.DoesNotContain(writer, await site.Page("Writer"));

            var inactive = await site.Page("Inactive");
            inactive = await site.Page("Inactive/ActivateWriter/" + Site.Id(inactive, writer, "ActivateWriter"));
            inactive = await site.Page("Inactive/ActivateEmployee/" + Site.Id(inactive, employee, "ActivateEmployee"));
            Assert.DoesNotContain(writer, inactive);
            Assert.Contains(writer, await site.Page("Writer"));
            Assert.Contains(employee, await site.Page("Employe"));
        }

        [Fact]
        public async Task Settings()
        {
            var site = await Site.Admin();
            var user = Site.Unique("admin");
            var list = await site.Page("Settings/NewAdmin", "USER", user, "PASSWORD", "gizli", "AUTHORITY", "B");
            var signedIn = await new Site().Send("AdminLogin/Login", "USER", user, "PASSWORD", "gizli");
            Assert.Equal("/Category", signedIn.RequestMessage.RequestUri.AbsolutePath);
            var edit = await site.Page("Settings/AdminEdit/" + Site.Id(list, user, "AdminEdit"));
            var stored = Regex.Match(edit, "name=\"PASSWORD\" type=\"text\" value=\"([^\"]*)\"").Groups[1].Value;
            Assert.NotEqual("gizli", stored);
            await site.Send("Settings/AdminUpdate", "ID", Site.Id(list, user, "AdminEdit"), "USER", user, "PASSWORD", stored, "AUTHORITY", "B");
            signedIn = await new Site().Send("AdminLogin/Login", "USER", user, "PASSWORD", "gizli");
            Assert.Equal("/Category", signedIn.RequestMessage.RequestUri.AbsolutePath);

            await site.Send("Settings/AdminDelete/" + Site.Id(list, user, "AdminEdit"));
            var refused = await new Site().Send("AdminLogin/Login", "USER", user, "PASSWORD", "gizli");
            Assert.Equal("/AdminLogin/Login", refused.RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
