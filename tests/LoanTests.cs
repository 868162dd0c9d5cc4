namespace LIBRARYMVC.Tests
{
    public class LoanTests
    {
        [Fact]
        public async Task LendReturnAndLateness()
        {
            var site = await Site.Admin();
            string member = Site.Unique("Üye"), book = Site.Unique("Kitap"), employee = Site.Unique("Personel");
            await site.Send("Member/MemberAdd", "NAME", member, "SURNAME", "S", "MAIL", member + "@x", "USERNAME", member, "PHONE", "1", "SCHOOL", "O");
            var (category, writer) = await LibrarianTests.CategoryAndWriter(site, book);
            await site.Send("Book/BookAdd", "NAME", book, "TBLCATEGORY.ID", category, "TBLWRITER.ID", writer);
            await site.Send("Employe/EmployeAdd", "EMPLOYE", employee);

            var form = await site.Page("Loaned/BookLend");
            string Option(string text) => Regex.Match(form, "value=\"(\\d+)\">" + Regex.Escape(text)).Groups[1].Value;
            string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
            string[] Loan(int due) => new[] { "TBLMEMBERS.ID", Option(member), "TBLBOOK.ID", Option(book), "TBLEMPLOYES.ID", Option(employee), "PURCHASEDATE", Day(-10), "RETURNNDATE", Day(due) };
            await site.Send("Loaned/BookLend", Loan(-3));
            var open = await site.Page("Loaned/BookLend", Loan(5));
            var ids = Regex.Matches(open, Regex.Escape(member) + " S</td><td>" + Regex.Escape(book) + ".*?GetRefund/(\\d+)").Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(2, ids.Count);
            Assert.Contains("Gecikme: 3 gün", await site.Page("Loaned/GetRefund/" + ids[0]));
            Assert.Contains("Gecikme: -5 gün", await site.Page("Loaned/GetRefund/" + ids[1]));

            open = await site.Page("Loaned/LoanedUpdate", "ID", ids[0], "RETURNMEMBERDATE", Day(0));
            Assert.DoesNotContain("GetRefund/" + ids[0] + "\"", open);
            Assert.Contains("GetRefund/" + ids[1] + "\"", open);
            Assert.Single(Regex.Matches(await site.Page("Process"), Regex.Escape(book)));
        }

        [Fact]
        public async Task LoansMembersAndAdminsNeedAuthorityA()
        {
            var user = Site.Unique("admin");
            await (await Site.Admin()).Send("Settings/NewAdmin", "USER", user, "PASSWORD", "p", "AUTHORITY", "B");
            var other = await Site.Admin(user, "p");
            Assert.Equal("/AdminLogin/Login", (await other.Send("Loaned")).RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal("/Loaned", (await (await Site.Admin()).Send("Loaned")).RequestMessage.RequestUri.AbsolutePath);
            var member = await Site.Member(Site.Unique("uye"));
            foreach (var path in new[] { "Loaned/BookLend", "Member", "Settings" })
                Assert.Equal("/AdminLogin/Login", (await member.Send(path)).RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
